/*
 * Concrete int and double ranges whose CompareTo returns 0 for every object.
 */
using System;

namespace Talrovel.Utils.FacetedSearch.Ranges
{
	public class IntRange : Range<int>
	{
		
		public override int CompareTo (object obj)
		{
			return 0;
		}
	}
	
	public class DoubleRange : Range<double>
	{
		
		public override int CompareTo (object obj)
		{
			return 0;
		}
	}
}
