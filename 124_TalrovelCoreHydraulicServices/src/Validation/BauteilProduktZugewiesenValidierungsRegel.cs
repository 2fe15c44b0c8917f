using System;
using System.Linq;
using System.Reflection;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Validation
{
    public class BauteilProduktZugewiesenValidierungsRegel
    {
        private readonly Func<IProductData> _productData;

        public BauteilProduktZugewiesenValidierungsRegel(Func<IProductData> productData)
        {
            _productData = productData;
        }

        /// <summary>
        /// A component type marked ProduktWirdFürDimensionierungGebrauchtAttribute needs a product
        /// for sizing, so a missing product is an error. For any other type it is only a warning.
        /// </summary>
        private MessageLevel GetMessageLevel(Type bauteilTyp)
        {
            if (bauteilTyp.GetCustomAttributes<ProduktWirdFürDimensionierungGebrauchtAttribute>().Any())
            {
                return MessageLevel.Error;
            }

            return MessageLevel.Warning;
        }
    }
}
