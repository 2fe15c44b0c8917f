/*
 * Base for rules that check a Fließweg: subclasses supply the check and the error logging, and
 * GetValidierteFließwege applies the check to a sequence of Fließwege of any IFließweg type.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;


using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    public abstract class FließwegValidierungsRegel
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        protected readonly IMessageCollection MessageCollection;
        public abstract bool IsValidFließweg(IFließweg fließweg);
        public abstract void ProtokolliereFließwegFehler(IFließweg fließweg);

        protected FließwegValidierungsRegel(IMessageCollection messageCollection)
        {
            MessageCollection = messageCollection;
        }

        protected FließwegValidierungsRegel() :
            this(null)
        {
        }

        public IEnumerable<TFließweg> GetValidierteFließwege<TFließweg>(IEnumerable<TFließweg> fließwege) where TFließweg : IFließweg
        {
            // ToArray runs IsValidFließweg once per item, so the loop below and the caller reuse
            // that result instead of running the filter again.
            fließwege = fließwege.Where(fw => IsValidFließweg(fw)).ToArray();

            foreach (var fließweg in fließwege)
            {
                ProtokolliereFließwegFehler(fließweg);
            }

            return fließwege;
        }
    }
}
