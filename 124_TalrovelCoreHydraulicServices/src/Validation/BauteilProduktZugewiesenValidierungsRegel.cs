/*
 * Checks components that can carry a product for a missing assignment, returning one message per
 * such component. A component is reported only if it has no product but does have a product
 * sequence from the current product data. The level depends on an attribute on the component's
 * runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Services.Validation
{
    public class BauteilProduktZugewiesenValidierungsRegel
    {
        /// <summary>
        /// A factory rather than a value, so each check reads the product data current at that
        /// moment.
        /// </summary>
        private readonly Func<IProductData> _productData;

        public BauteilProduktZugewiesenValidierungsRegel(Func<IProductData> productData)
        {
            _productData = productData;
        }

        /// <summary>
        /// Meldet jedes Bauteil, das eine Produktfolge hat, aber kein Produkt: als Fehler, wenn die Dimensionierung das Produkt braucht, sonst als Warnung.
        /// </summary>
        public IEnumerable<IMessage> ValidiereBauteile(IEnumerable<IBauteilMitProdukt> bauteile)
        {
            var messages = new List<IMessage>();
            foreach (var bauteil in bauteile)
            {
                // The factory is called again for every component that has no product. A component
                // with neither a product nor a product sequence is skipped without a message.
                if (bauteil.Produkt != null || bauteil.TryGetProduktfolge(_productData().ProduktfolgeProvider) == null)
                    continue;

                var exception = new InvalidBauteilException(bauteil, DitaTextFactory.ProduktNichtZugewiesen(bauteil.ToString()));
                messages.Add(MessageFactory.CreateMessage(exception, GetMessageLevel(bauteil.GetType())));
            }

            return messages;
        }

        private MessageLevel GetMessageLevel(Type bauteilTyp)
        {
            // Uses the component's concrete type, so the attribute must sit on that type or be
            // visible through it.
            if (bauteilTyp.GetCustomAttributes<ProduktWirdFürDimensionierungGebrauchtAttribute>().Any())
            {
                return MessageLevel.Error;
            }

            return MessageLevel.Warning;
        }
    }
}
