/*
 * Collects the displayable drinking-water properties of a single consumer from a design result,
 * fitting data and standard flow tables. The constructor first reads the consumer's flow paths
 * from the result and splits them by medium. It then resolves the tap fitting, because the flow
 * and minimum pressure from the product assignment are computed from it. A flow fixed in the
 * consumer's tap data decides the calculation method label, and a minimum flow pressure there
 * replaces the computed one. The properties declared here are get-only and set once in the
 * constructor.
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
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.Pw
{
    internal class PwEinzelVerbraucherProperties : PwVerbraucherProperties
    {
        public PwEinzelVerbraucherProperties(IAuslegungsErgebnis ergebnis, ITechnischeDatenRepository technischeDatenRepository, IMaterialRepository dpniProductData, IEinzelVerbraucher einzelVerbraucher, INormVolumenstromRepository normVolumenstromRepository, TrinkwasserOptionen imTrinkwasserOptionen) : base(ergebnis)
        {
            // The paths are materialised once, so the medium filters and FirstOrDefault calls
            // below all work on the same array.
            PwFließwege = TrinkwasserAuslegungsErgebnis.GetFließwege(einzelVerbraucher).ToArray();
            PwFließweg = PwFließwege.FirstOrDefault();
            // Any medium other than TrinkwasserWarm counts as cold, so the cold and warm arrays
            // together hold every path exactly once.
            PwcFließwege = PwFließwege.Where(f => f.Medium != Medium.TrinkwasserWarm).ToArray();
            PwhFließwege = PwFließwege.Where(f => f.Medium == Medium.TrinkwasserWarm).ToArray();

            // FirstOrDefault yields null when no path of that medium exists, which is why later
            // reads use the null-conditional operator.
            PwcFließweg = PwcFließwege.FirstOrDefault();
            PwhFließweg = PwhFließwege.FirstOrDefault();
            
            // Id and length come from the first path of any medium and stay null unless it also
            // implements ITeilstreckenFolge or IFließweg respectively.
            PwFließwegId = (PwFließweg as ITeilstreckenFolge)?.Id;
            PwFließwegLänge = (PwFließweg as IFließweg)?.Länge;

            FließwegNummern = PwFließwege.GetFließwegNummern();
            
            ZapfStellenMerkmale = einzelVerbraucher.Merkmale.ZapfStelle;

            Entnahmearmatur = TryGetEntnahmeArmatur(technischeDatenRepository, dpniProductData, einzelVerbraucher.HauptBauteil);

            // The standard table is keyed by the variant's ToString name, and a null lookup result
            // leaves the DIN flow null.
            BerechnungsdurchflussNachDin = normVolumenstromRepository.TryGetVolumenstromUndFließdruck(einzelVerbraucher.Merkmale.VerbraucherVariante.ToString())?.BerechnungsDurchfluss;
            Volumenstrom = ZapfStellenMerkmale?.Volumenstrom;
            // The connection Anschluss1 supplies the medium for the product-based flow and
            // pressure.
            VolumenstromAusProduktZuweisung = BerechneVolumenstromAusProduktZuweisung(Entnahmearmatur, einzelVerbraucher.Merkmale.VerbraucherVariante, einzelVerbraucher, einzelVerbraucher.Anschluss1.Medium, normVolumenstromRepository, imTrinkwasserOptionen);
            // A fixed flow in the tap data wins; otherwise the flow from the product assignment is
            // labelled DIN when it equals the standard value, else manufacturer. This line reads
            // ZapfStellenMerkmale with the same null check used above.
            BerechnungsMethode = ZapfStellenMerkmale?.Volumenstrom != null ? "Festgelegter Wert" : VolumenstromAusProduktZuweisung == BerechnungsdurchflussNachDin ? "Nach DIN" : "Nach Hersteller";
            var fließdruck = BerechneMindestFließDruckAusProduktZuweisung(Entnahmearmatur, einzelVerbraucher.Merkmale.VerbraucherVariante, einzelVerbraucher, einzelVerbraucher.Anschluss1.Medium, normVolumenstromRepository, imTrinkwasserOptionen);
            // The computed pressure is always evaluated but used only when the tap data is missing
            // or has no MindestFließDruck.
            Fließdruck = ZapfStellenMerkmale?.MindestFließDruck ?? fließdruck;
            ZapfVolumenstrom = PwFließweg?.ZapfVolumenstrom;
            // Comfort class comes only from the warm path, so it is null for a consumer without a
            // warm-water path.
            Komfortklasse = PwhFließweg?.Komfortklasse;

            MaximalerDifferenzdruckPwcPwh = Entnahmearmatur?.MaximalerDifferenzDruckPwcPwh;

            // Missing Merkmale or an unset pattern id falls back to the default pattern id from
            // the options.
            AusstattungsMusterId = einzelVerbraucher.Merkmale?.AusstattungsMusterId ?? new AusstattungsMusterId(imTrinkwasserOptionen.BauteilEigenschaftenOptionen.AusstattungsMusterId);
            // An explicit flow calculation type wins over the default one.
            DurchflussBerechnungsTyp = einzelVerbraucher.Merkmale?.DurchflussBerechnungsTyp ?? einzelVerbraucher.Merkmale?.DurchflussBerechnungsTypDefault;
            Nutzungsart = GetNutzungsart(einzelVerbraucher.Merkmale?.NutzungsartId, imTrinkwasserOptionen);
            Nutzungseinheit = GetNutzungseinheit(einzelVerbraucher.Merkmale?.NutzungseinheitId);
        }

        public IPwcPwhEntnahmeFließweg PwFließweg { get; }

        public string PwFließwegId { get; }

        public Länge? PwFließwegLänge { get; }

        public ZapfStellenMerkmale ZapfStellenMerkmale { get; }

        public Volumenstrom? BerechnungsdurchflussNachDin { get; }
        public Volumenstrom VolumenstromAusProduktZuweisung { get; }

        public Volumenstrom? Volumenstrom { get; }

        public Volumenstrom? ZapfVolumenstrom { get; }

        public string BerechnungsMethode { get; }

        public Druck? Fließdruck { get; }

        public AnforderungsstufeNachVdi6003? Komfortklasse { get; }
    }
}
