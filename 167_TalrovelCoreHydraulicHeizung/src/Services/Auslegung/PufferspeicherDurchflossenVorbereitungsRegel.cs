/*
 * Validates the inputs of every flow-through buffer in a heating design result. It logs an error
 * for each buffer whose recharge power is explicitly set to zero.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Linq;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class PufferspeicherDurchflossenVorbereitungsRegel
    {
        private readonly IMessageCollection _messageCollection;

        public PufferspeicherDurchflossenVorbereitungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Returns true when the result contains no such buffers.
        /// </summary>
        public bool PrüfeEingaben(IHeizungsAuslegungsErgebnis heizungsErgebnis)
        {
            bool result = true;
            foreach (var x in heizungsErgebnis.Bauteile.OfType<IPufferspeicherDurchflossen>())
            {
                // The loop does not stop at the first failure, so every faulty buffer gets its own
                // message. The result is false if any check failed.
                if (!PrüfeEingaben(x))
                {
                    result = false;
                }
            }
            return result;
        }


        private bool PrüfeEingaben(IPufferspeicherDurchflossen pufferspeicherDurchflossen)
        {
            bool result = true;
            // An unset recharge power passes; only an explicit zero is rejected.
            if (pufferspeicherDurchflossen.NachladeLeistung.HasValue)
            {
                if (pufferspeicherDurchflossen.NachladeLeistung.Value == Leistung.Zero)
                {
                    _messageCollection.Add(new InvalidBauteilException(pufferspeicherDurchflossen, DitaTextFactory.HZ_NachladeLeistungPufferspeicherFehlt()), MessageLevel.Error);
                    result = false;
                }
            }
            return result;
        }

    }
}
