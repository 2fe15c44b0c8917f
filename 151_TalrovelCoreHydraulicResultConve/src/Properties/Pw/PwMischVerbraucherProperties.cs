/*
 * Collects the displayable drinking-water properties of a mixing consumer, which has separate cold
 * and warm consumer parts. Cold values come from the cold part's flow paths and tap data, and warm
 * values from the warm part. The tap fitting, variant and DIN standard flow belong to the mixer as
 * a whole and are shared by both media. For each medium, the flow and minimum pressure from the
 * product assignment are computed with that medium passed explicitly, and values in the part's tap
 * data take precedence for the method label and pressure. All values are fixed in the constructor.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.Pw
{
    internal class PwMischVerbraucherProperties : PwVerbraucherProperties
    {
        public PwMischVerbraucherProperties(IAuslegungsErgebnis ergebnis, ITechnischeDatenRepository technischeDatenRepository, IMaterialRepository dpniProductData, MischVerbraucher mischVerbraucher, INormVolumenstromRepository normVolumenstromRepository, TrinkwasserOptionen imTrinkwasserOptionen) : base(ergebnis)
        {
            // Paths are taken per part rather than filtered by medium, so each array holds exactly
            // the flow paths of that part.
            PwcFließwege = TrinkwasserAuslegungsErgebnis.GetFließwege(mischVerbraucher.KaltVerbraucherEinbauteil).ToArray();
            PwhFließwege = TrinkwasserAuslegungsErgebnis.GetFließwege(mischVerbraucher.WarmVerbraucherEinbauteil).ToArray();
            // The combined array lists cold paths before warm ones and feeds the path numbering.
            PwFließwege = PwcFließwege.Concat(PwhFließwege).ToArray();
            
            PwcFließweg = PwcFließwege.FirstOrDefault();
            PwhFließweg = PwhFließwege.FirstOrDefault();

            // Each id stays null when that part has no path or its first path does not implement
            // ITeilstreckenFolge.
            PwcFließwegId = (PwcFließweg as ITeilstreckenFolge)?.Id;
            PwhFließwegId = (PwhFließweg as ITeilstreckenFolge)?.Id;

            PwcFließwegLänge = (PwcFließweg as IFließweg)?.Länge;
            PwhFließwegLänge = (PwhFließweg as IFließweg)?.Länge;

            FließwegNummern = PwFließwege.GetFließwegNummern();

            // The fitting is resolved for the mixer itself, not per part, so both media use the
            // same fitting data.
            Entnahmearmatur = TryGetEntnahmeArmatur(technischeDatenRepository, dpniProductData, mischVerbraucher);

            // Tap data is null when a part has no Merkmale, and the decisions below then treat
            // that medium as having no fixed values.
            PwcZapfStellenMerkmale = mischVerbraucher.KaltVerbraucherEinbauteil.Merkmale?.ZapfStelle;
            PwhZapfStellenMerkmale = mischVerbraucher.WarmVerbraucherEinbauteil.Merkmale?.ZapfStelle;

            // A single DIN flow from the mixer's variant serves as the comparison value for both
            // media.
            BerechnungsdurchflussNachDin = normVolumenstromRepository
                    .TryGetVolumenstromUndFließdruck(mischVerbraucher.Merkmale?.VerbraucherVariante.ToString())?
                    .BerechnungsDurchfluss;

            PwcVolumenstrom = PwcZapfStellenMerkmale?.Volumenstrom;
            PwhVolumenstrom = PwhZapfStellenMerkmale?.Volumenstrom;

            // Both calls pass the same fitting and variant and differ only in the medium, so any
            // difference between the two results comes from the medium.
            PwcVolumenstromAusProduktZuweisung = BerechneVolumenstromAusProduktZuweisung(Entnahmearmatur,
                mischVerbraucher.Merkmale.VerbraucherVariante,
                mischVerbraucher, Medium.TrinkwasserKalt, normVolumenstromRepository, imTrinkwasserOptionen);
            PwhVolumenstromAusProduktZuweisung = BerechneVolumenstromAusProduktZuweisung(Entnahmearmatur,
                mischVerbraucher.Merkmale.VerbraucherVariante,
                mischVerbraucher, Medium.TrinkwasserWarm, normVolumenstromRepository, imTrinkwasserOptionen);

            // Per medium, a fixed flow wins, then DIN on equality, else manufacturer. Missing tap
            // data counts as no fixed flow.
            PwcBerechnungsMethode = PwcZapfStellenMerkmale?.Volumenstrom != null ? "Festgelegter Wert" : PwcVolumenstromAusProduktZuweisung == BerechnungsdurchflussNachDin ? "Nach DIN" : "Nach Hersteller";
            PwhBerechnungsMethode = PwhZapfStellenMerkmale?.Volumenstrom != null ? "Festgelegter Wert" : PwhVolumenstromAusProduktZuweisung == BerechnungsdurchflussNachDin ? "Nach DIN" : "Nach Hersteller";

            var pwcFließdruck = BerechneMindestFließDruckAusProduktZuweisung(Entnahmearmatur,
                    mischVerbraucher.Merkmale.VerbraucherVariante, mischVerbraucher,
                    Medium.TrinkwasserKalt, normVolumenstromRepository, imTrinkwasserOptionen);
            var pwhFließdruck = BerechneMindestFließDruckAusProduktZuweisung(Entnahmearmatur,
                    mischVerbraucher.Merkmale.VerbraucherVariante, mischVerbraucher,
                    Medium.TrinkwasserWarm, normVolumenstromRepository, imTrinkwasserOptionen);

            // Per medium, a minimum pressure in the tap data overrides the computed one, which is
            // used when the tap data is missing or has none.
            PwcFließdruck = PwcZapfStellenMerkmale?.MindestFließDruck ??pwcFließdruck;
            PwhFließdruck = PwhZapfStellenMerkmale?.MindestFließDruck ?? pwhFließdruck;

            // Comfort class is read from the warm path only.
            Komfortklasse = PwhFließweg?.Komfortklasse;
            PwcZapfVolumenstrom = PwcFließweg?.ZapfVolumenstrom;
            PwhZapfVolumenstrom = PwhFließweg?.ZapfVolumenstrom;

            MaximalerDifferenzdruckPwcPwh = Entnahmearmatur?.MaximalerDifferenzDruckPwcPwh;

            // Without Merkmale or a pattern id, the default pattern id from the options is used.
            AusstattungsMusterId = mischVerbraucher.Merkmale?.AusstattungsMusterId ?? new AusstattungsMusterId(imTrinkwasserOptionen.BauteilEigenschaftenOptionen.AusstattungsMusterId);
            // Only the default flow calculation type is read for a mixer.
            DurchflussBerechnungsTyp = mischVerbraucher.Merkmale?.DurchflussBerechnungsTypDefault;
            Nutzungsart = GetNutzungsart(mischVerbraucher.Merkmale?.NutzungsartId, imTrinkwasserOptionen);
            Nutzungseinheit = GetNutzungseinheit(mischVerbraucher.Merkmale?.NutzungseinheitId);
        }

        public string PwcFließwegId { get; }

        public string PwhFließwegId { get; }

        public Länge? PwcFließwegLänge { get; }

        public Länge? PwhFließwegLänge { get; }

        public ZapfStellenMerkmale PwcZapfStellenMerkmale { get; }
        public ZapfStellenMerkmale PwhZapfStellenMerkmale { get; }

        public Volumenstrom? PwcVolumenstrom { get; }
        public Volumenstrom? PwhVolumenstrom { get; }
        public Volumenstrom PwcVolumenstromAusProduktZuweisung { get; }
        public Volumenstrom PwhVolumenstromAusProduktZuweisung { get; }
        public Volumenstrom? BerechnungsdurchflussNachDin { get; }

        public string PwcBerechnungsMethode { get; }
        public string PwhBerechnungsMethode { get; }
        public Druck? PwcFließdruck { get; }
        public Druck? PwhFließdruck { get; }

        public Volumenstrom? PwcZapfVolumenstrom { get; }
        public Volumenstrom? PwhZapfVolumenstrom { get; }

        public AnforderungsstufeNachVdi6003? Komfortklasse { get; }
    }
}
