/*
 * Reset sets the inherited ValueIndex state to value 20, index 1 and NK 0.
 */
using Talrovel.Dimensioning;

namespace Talrovel.Interface.DHCI
{
	internal class TI_Norm : ValueIndex
	{
		internal override void Reset()
		{
			value = 20;
			index = 1;
			NK = 0;
		}
	};
}
