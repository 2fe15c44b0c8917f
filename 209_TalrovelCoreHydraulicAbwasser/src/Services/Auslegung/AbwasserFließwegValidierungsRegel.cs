using Talrovel.Common;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken.Extensions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    /// <summary>
    /// Der Validator prüft das Fließwege auf ihre Plausibilität.
    /// </summary>
    public class AbwasserFließwegValidierungsRegel : FließwegValidierungsRegel
    {
        /// <summary>
        /// initialisiert <see cref="AbwasserFließwegValidierungsRegel"/> mit dem angegebenen <see cref="IMessageCollection"/> 
        /// </summary>
        /// <param name="messageCollection">die <see cref="IMessageCollection"/> die Meldungen protokolliert</param>
        public AbwasserFließwegValidierungsRegel(IMessageCollection messageCollection) : base(messageCollection)
        {
        }

        /// <summary>
        /// Ermittelt ob der angegebene <paramref name="fließweg"/> plausibel ist.
        /// </summary>
        /// <param name="fließweg">der zu überprüfende Fließweg</param>
        /// <returns><c>true</c>, falls der Fließweg plausibel ist, ansonsten <c>false</c></returns>
        /// <exception cref="InvalidTeilstreckenException">falls innerhalb der Teilstrecken ein plausibilisierungsfehler gefunden wird</exception>
        /// <exception cref="FehlendesBauteilInTeilstreckenException">falls einem Kondensat-Fließweg der Sammeltank oder die Vakuumpumpe fehlt</exception>
        public override bool IsValidFließweg(IFließweg fließweg)
        {
            // A path with only one non-generated part is treated as implausible and skipped
            // without a message.
            if (fließweg.Bauteile.ToArray().Count(b => !b.IstGeneriertesBauteil) == 1)
            {
                //entweder ist der Fließweg nur ein einzelner Kanal, oder es konnten z.B. bei PE-Mantelrohren nicht alle Bauteile gefunden werden,
                //nur wenn zusätzliche Bauteile verbaut sind
                return false;                
            }
            
            // Drainage objects are looked for only in the last segment of Teilstrecken. Objects in
            // other segments are not counted.
            var entwässerungsObjekte = fließweg.Teilstrecken.Last().Einbauteile.OfType<IEntwässerungsObjekt>().ToArray();
            if(entwässerungsObjekte.Length > 1)
            {
                throw new InvalidTeilstreckenException(fließweg.Teilstrecken.Last(), DitaTextFactory.AW_MehrAls1EntwaesserungsObjekt());
            }
            
            if (fließweg.Medium.IstDruckentwässerungsMedium())
            {
                // Single() cannot fail here because the length check short-circuits first.
                // Pressure drainage needs exactly one drainage object, and it must be a roof
                // drain. Zero objects also throws.
                if (entwässerungsObjekte.Length != 1 || entwässerungsObjekte.Single() is not DachEntwässerungsObjekt)
                {
                    throw new InvalidTeilstreckenException(fließweg.TeilstreckenInFließrichtung.First(), DitaTextFactory.AW_DruckentwaesserungsFliesswegOhneDachablauf());
                }
            }


            if (fließweg.Medium == Medium.Kondensat)
            {
                var kondensatSammelTankBauteil = fließweg.TryGetKondensatSammeltank();
                if(kondensatSammelTankBauteil is null)
                {
                    throw new FehlendesBauteilInTeilstreckenException("SAMMELTANK", fließweg.TeilstreckenInFließrichtung,DitaTextFactory.AW_VAC_FließwegOhneSammelTank());
                }

                var kondensatAblauf = fließweg.TryGetKondensatAblauf();
                // A missing condensate outlet makes the path invalid without an exception, unlike
                // the missing tank and pump, which throw.
                if (kondensatAblauf is null) return false;

                var vakuumPumpe = fließweg.TryGetVakuumPumpe(); 
                if(vakuumPumpe is null)
                {
                    // The pump error is attached only to the last segment in flow direction. A
                    // missing tank, by contrast, marks all segments.
                    throw new FehlendesBauteilInTeilstreckenException("VAKUUMPUMPE", new[] { fließweg.TeilstreckenInFließrichtung.Last() }, DitaTextFactory.AW_VAC_FließwegOhnePumpe());
                }
            }

            // More than one connecting channel is only logged as an error; the path still counts
            // as valid and the method goes on to return true.
            if(fließweg.Bauteile.OfType<AnbindungsKanal>().Count() > 1u)
                MessageCollection.Add(new InvalidFließwegException(fließweg, DitaTextFactory.AW_JederFliesswegMussGenauEinStartbauteilEnthalten()), MessageLevel.Error);

            return true;
        }

        /// <summary>
        /// Validiert die Druckentwässerungs-Fließwege und schreibt die Fehlermeldungen im den <see cref="IMessageCollection"/>
        /// </summary>
        /// <param name="fließwege">Die zu überprüfenden Druckentwässerungs-Fließwege</param>
        public void ValidiereDruckentwässerungsFließwege(IEnumerable<IDruckentwässerungsFließweg> fließwege)
        {
            foreach (var druckentwässerungsFließweg in fließwege)
            {
                // Each pressure drainage path needs at least one downpipe or offset segment. Every
                // path that lacks one gets its own error, and the loop continues with the rest.
                if (!druckentwässerungsFließweg.Teilstrecken.Any(ts => ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug()))
                    MessageCollection.Add(new InvalidTeilstreckenException(druckentwässerungsFließweg.Teilstrecken, DitaTextFactory.AW_DruckEntwaesserungFallleitungFehlt()), MessageLevel.Error);
            }
        }
        
        /// <summary>
        /// Protokolliert die Fließweg- bzw. Teilstreckenfehler für den Anwender
        /// </summary>
        /// <param name="fließweg">der zu prüfende Fließweg</param>
        public override void ProtokolliereFließwegFehler(IFließweg fließweg)
        {
            // For collecting media the segments are reversed so that each pair is checked in the
            // order incoming to outgoing. IstZulässigerMediumsWechsel depends on direction, so
            // this order decides which transitions are allowed.
            var teilstreckenInAuswertungsReihenfolgeSortiert = fließweg.Medium.IstAbwasserSammelMedium() ? fließweg.Teilstrecken.Reverse() : fließweg.Teilstrecken;

            Teilstrecke vorherige = null;
            
            foreach (var teilstrecke in teilstreckenInAuswertungsReihenfolgeSortiert)
            {
                if (vorherige is not null)
                {
                    // Only neighbouring segments are compared, so a path with fewer than two
                    // segments produces no warning.
                    if (!IstZulässigerMediumsWechsel(vorherige.Medium, teilstrecke.Medium))
                    {
                        MessageCollection.Add(new InvalidTeilstreckenException(new[] { vorherige, teilstrecke }, DitaTextFactory.AW_UnzulässigerMediumsWechselInFließweg(vorherige.Medium.GetDescription(), teilstrecke.Medium.GetDescription())), MessageLevel.Warning);
                    }
                }
                vorherige = teilstrecke;
            }
        }
        internal static bool IstZulässigerMediumsWechsel(Medium mediumEingehend, Medium mediumAusgehend)
        {
            if (mediumEingehend == mediumAusgehend) return true;

            // An unknown medium on either side never produces a warning.
            if (mediumEingehend == Medium.Unbekannt || mediumAusgehend == Medium.Unbekannt)
                return true;

            // PS/PW Schmutz zu Abwasser: immer möglich
            if (mediumAusgehend == Medium.Schmutzwasser && mediumEingehend is Medium.Pumpensumpfmantelmedium or Medium.Pumpenwarnmantelmedium or Medium.Schmutzwasserpumpleitung)
                return true;
            // Abwasser zu Pumpensümpfe auch immer:
            if ((mediumEingehend == Medium.Abwasser && mediumAusgehend is Medium.Pumpensumpfmantelmedium or Medium.Pumpenwarnmantelmedium or Medium.Schmutzwasserpumpleitung))
                return true;

            // PS/PW zu Abwasser ebenfalls möglich
            if (mediumAusgehend == Medium.Abwasser && (mediumEingehend == Medium.Pumpensumpfmantelmedium || mediumEingehend == Medium.Pumpenwarnmantelmedium))
                return true;

            // Auch Spül- und Entspannungsleitungen sind zulässige Übergänge
            if (mediumEingehend == Medium.Pumpenspülleitung && mediumAusgehend == Medium.Schmutzwasserpumpleitung)
                return true;
            if (mediumEingehend == Medium.Entlahmungsleitung && mediumAusgehend == Medium.Pumpensumpfentspannung)
                return true;

            // Und Übergang zwischen den Mantelmedien
            if (mediumEingehend == Medium.Pumpensumpfmantelmedium && mediumAusgehend == Medium.Pumpenwarnmantelmedium)
                return true;
            
            // Every pair not listed is rejected, and the listed pairs are one-way.
            // Pumpensumpfmantelmedium to Pumpenwarnmantelmedium is allowed, but the reverse is
            // not.
            return false;
        }
    }
}
