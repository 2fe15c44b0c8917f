using System.Collections;
using System;
using System.Collections.Generic;
using Talrovel.Utils.FacetedSearch.Ranges;

namespace Talrovel.Utils.FacetedSearch.Facets
{
    public class IntRangeFacet : Facet<IntRange>
    {
        private int AbsoluteStep = 10;

        public int Step
        {
            get
            {
                return AbsoluteStep;
			}
			set
			{
				AbsoluteStep = value;
			}
		}

        /// <summary>
        /// Initializes Facet with object collection. 
        /// </summary>
        /// <param name="objects">Instances of objects used for this Facet. Object must specify their values for facet parameters as IEnumerable of int</param>
        internal override void Initialize(IEnumerable objects)
		{
            base.Initialize(objects);

            AddExtremeToLeft = true;
            AddExtremeToRight = true;
        }
    }
}
