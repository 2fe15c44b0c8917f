/*
 * Checks the vent sections of drainage flow paths that hold a lifting plant, and records an
 * error-level message for either of two faults: an air admittance valve on that section, or a
 * stack among the sections at its inlet node. Messages go into the injected message collection,
 * since the entry method returns nothing. A vent section shared by several flow paths is checked
 * once per path, so its faults can be recorded more than once.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken
{
    public class HebeanlagenLüftungsValidierungsRegel
    {
        /// <summary>
        /// Receives every message this rule finds; the caller supplies it and reads the results
        /// from it.
        /// </summary>
        private readonly IMessageCollection _messageCollection;

        public HebeanlagenLüftungsValidierungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void ValidiereHebeanlagenLüftung(IEnumerable<IAbwasserFließweg> abwasserFließwege)
        {
            foreach (var abwasserFließweg in abwasserFließwege)
            {
                // Only sections whose medium is Medium.Luft count as vent sections here.
                foreach (var lüftungsTeilstreckeAnHebeAnlage in abwasserFließweg.Teilstrecken.Where(ts => ts.Medium == Medium.Luft))
                {
                    if (lüftungsTeilstreckeAnHebeAnlage.Bauteile.OfType<AbwasserHebeAnlage>().Any())
                    {
                        // The two checks are independent, so one section can add two messages.
                        var meldung = ValidiereFehlerhafteBelüftunsVentile(lüftungsTeilstreckeAnHebeAnlage);
                        if (meldung != null)
                        {
                            _messageCollection.Add(meldung);
                        }
                        meldung = ValidiereFehlerhafteAnbindungAnFallleituung(lüftungsTeilstreckeAnHebeAnlage);
                        if (meldung != null)
                        {
                            _messageCollection.Add(meldung);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only parts of type LüftungsStartBauteil are inspected for a BelüftungsVentil; returns
        /// null when none is found.
        /// </summary>
        internal IMessage ValidiereFehlerhafteBelüftunsVentile(AbwasserTeilstrecke lüftungsTeilstreckeAnHebeanlage)
        {
            if (lüftungsTeilstreckeAnHebeanlage.Bauteile.OfType<LüftungsStartBauteil>().Any(l => l is BelüftungsVentil))
            {
                return MessageFactory.CreateMessage(new InvalidTeilstreckenException(lüftungsTeilstreckeAnHebeanlage, DitaText.AW_BelüftungsVentilAnHebeanlage()), MessageLevel.Error);
            }
            return null;
        }

        internal IMessage ValidiereFehlerhafteAnbindungAnFallleituung(AbwasserTeilstrecke lüftungsTeilstreckeAnHebeanlage)
        {
            // Any single section typed Fallleitung at the inlet node of the vent section is enough
            // to raise the message; otherwise this returns null.
            if (lüftungsTeilstreckeAnHebeanlage.GetEingangsKnoten().Teilstrecken.Any(t => t.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Fallleitung))
            {
                return MessageFactory.CreateMessage(new InvalidTeilstreckenException(lüftungsTeilstreckeAnHebeanlage, DitaText.AW_LüftungHebeanlage()), MessageLevel.Error);
            }

            return null;
        }
    }
}
