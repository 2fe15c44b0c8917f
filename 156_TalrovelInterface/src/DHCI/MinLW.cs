/*
 * Reset sets the inherited ValueIndex state to value 0.5, index 1 and NK 2.
 */
using Talrovel.Dimensioning;

namespace Talrovel.Interface.DHCI
{
	internal class MinLW : ValueIndex
	{
		internal override void Reset()
		{
			value = 0.5;
			index = 1;
			NK = 2;
		}
	};
}
