using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken
{
    public class AbwasserTeilstreckenLängenKorrekturRegel
    {
        private readonly IMessageCollection _messageCollection;

        public AbwasserTeilstreckenLängenKorrekturRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void KorrigiereTeilstreckenLängen(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                KorrigiereTeilstreckenLänge(teilstrecke);
            }
        }

        /// <summary>
        /// Korrektur Dachablauf, ab 26.0
        /// </summary> 
        private void KorrigiereTeilstreckenLänge(Teilstrecke teilstrecke)
        {
            // Only roof gutter inlet sections without a fixed length and with a roof drainage part
            // get their drawn length reset.
            if (teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.DachRinneDachEinlauf)
                return;
            if (teilstrecke.Merkmale.FestgelegteLänge != null) //bauteile ohne manuelle Längenänderung liefern keine FestgelegteLänge
                return;
            var dachEntwässerungsObjekt = teilstrecke.Bauteile.OfType<DachEntwässerungsObjekt>().FirstOrDefault();
            if (dachEntwässerungsObjekt == null)
                return; // wenn es kein dE-Bauteil gibt, wird auch keine BB-Länge vorgehalten

            // Korrektur der BB-Bauteillänge (immer für Export benötigt)
            teilstrecke.ResetGezeichneteLänge();

            // Meldung von fehlerhafter Eingabe der Bauteillänge
            if (teilstrecke.Länge < Länge.Zero)
            {
                // The message shows the section length minus the part's length, and the part's
                // length as the minimum. Example: a section length of -0.3 m and a part of 0.5 m
                // give a shown value of -0.8 m and a minimum of 0.5 m.
                var korrekturLänge = Länge.FromMeter(-dachEntwässerungsObjekt.Länge.InMeter);
                var indiziertWerteLänge = teilstrecke.Länge + korrekturLänge;
                var fehlerMessage = MessageFactory.CreateMessage(
                    new InvalidBauteilExceptionWithoutDeleteQuickFix(dachEntwässerungsObjekt,
                        DitaTextFactory.AW_DachablaufTsLaengeUnterschritten(
                            indiziertWerteLänge.GetGlobalDisplayStringInM(), dachEntwässerungsObjekt.Länge.GetGlobalDisplayStringInM()), null),
                    Talrovel.Messages.Contracts.MessageLevel.Error);
                // Each negative section adds its own error message; the section is still left with
                // the negative length.
                _messageCollection.Add(fehlerMessage, true);
            }
        }
    }
}
