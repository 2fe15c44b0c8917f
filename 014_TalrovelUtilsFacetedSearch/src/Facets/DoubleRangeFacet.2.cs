using System.Collections;
using System;
using System.Collections.Generic;
using Talrovel.Utils.FacetedSearch.Ranges;

namespace Talrovel.Utils.FacetedSearch.Facets
{
    public class DoubleRangeFacet : Facet<DoubleRange>
    {
        private double AbsoluteStep = 10;

        public double Step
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
        /// <param name="objects">Instances of objects used for this Facet. Object must specify their values for facet parameters as IEnumerable of double</param>
        internal override void Initialize(IEnumerable objects)
		{
            base.Initialize(objects);

            AddExtremeToLeft = true;
            AddExtremeToRight = true;
        }
    }
}
