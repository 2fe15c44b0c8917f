/*
 * Models the inlet-side consumer end of a pressure-regulating unit, as a two-connection component
 * that ends a flow path. It stores no consumer traits of its own: it reads and writes them on the
 * owning unit. Its pressure loss is zero unless the unit is a pressure reducer with a product. In
 * that case the loss is the larger of the reducer's Kv loss and the excess of the computed inlet
 * pressure over the minimum supply pressure.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung
{
    [Serializable]
    public class DruckRegulierungsVerbraucher : BauteilMitZweiAnschlüssen, IEinzelVerbraucher, IEndbauteil, IFließwegBeendendesBauteil, IDruckRegulierungsVerbraucher
    {
        VerbraucherMerkmale IVerbraucher.Merkmale => Merkmale;
        IDruckRegulierungsEinheit IDruckRegulierungsVerbraucher.DruckRegulierungsEinheit => DruckRegulierungsEinheit;
        public DruckRegulierungsEinheit DruckRegulierungsEinheit { get; }

        [ReadOnly(true)]
        public EinzelVerbraucherMerkmale Merkmale
        {
            // Getter and setter both go through the owning unit's traits, so a value set here
            // replaces the unit's single-consumer traits.
            get { return DruckRegulierungsEinheit.Merkmale.EinzelVerbraucher; }
            set { DruckRegulierungsEinheit.Merkmale.EinzelVerbraucher = value; }
        }

        /// <summary>
        /// This consumer has no extraction-fitting product, so callers always get null here.
        /// </summary>
        public IEntnahmeArmatur Produkt => null;
        public IEinzelVerbraucher VerbraucherEinbauteil => this;

        public DruckRegulierungsVerbraucher(DruckRegulierungsEinheit druckRegulierungsEinheit)
        {
            DruckRegulierungsEinheit = druckRegulierungsEinheit;

            // Connection 1 is the inlet and connection 2 is the consumer outlet.
            Anschluss1.Name = "Eingang";
            Anschluss2.Name = "AusgangVerbraucher";

            Anschluss1.Anschlusstyp = Anschlusstyp.Eingang;
            Anschluss2.Anschlusstyp = Anschlusstyp.Verbraucher;
        }

        public Druck? MaximalerRuheDruck { get; set; }
        public Druck? MinimalerRuheDruck => null;
        public int? BerechneteMindestNennweite { get; set; }
        public Druck? BerechneterEingangsdruck { get; set; }
        public void SetzeWandscheibe(Wandscheibe wandscheibe) { }

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            return $"{DruckRegulierungsEinheit.DisplayName} (Eingang)";
        }

        /// <summary>
        /// The operating case plays no part in the result; this simply delegates to the overload
        /// below.
        /// </summary>
        public DruckVerlust BerechneDruckverlust(BetriebsFall betriebsFall, Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            return BerechneDruckverlust(auslegungsVolumenstrom);
        }

        public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            // Units that are not pressure reducers, and reducers without a product, report zero
            // loss.
            if (!(DruckRegulierungsEinheit is DruckMinderer druckMinderer)
                || druckMinderer.Produkt == null)
                return DruckVerlust.Zero;

            var konstantDruckverlust = druckMinderer.GetKvDruckVerlust(auslegungsVolumenstrom);

            // Both pressures must already be computed; if either is null, only the Kv loss is
            // returned.
            if (DruckRegulierungsEinheit.Verbraucher.BerechneterEingangsdruck is Druck berechneterEingangsdruck
                && DruckRegulierungsEinheit.StartBauteil.Merkmale.BerechneterMindestVersorgungsdruck is Druck mindestVersorgungsdruck)
            {
                var dv = DruckVerlust.FromHPa((berechneterEingangsdruck - mindestVersorgungsdruck).InHPa);

                // For example, an inlet of 3500 hPa and a minimum of 3000 hPa give 500 hPa. A Kv
                // loss of 200 hPa would yield 500 hPa; a Kv loss of 700 hPa would yield 700 hPa. A
                // negative difference therefore also falls back to the Kv loss.
                return dv < konstantDruckverlust ? konstantDruckverlust : dv;
            }

            return konstantDruckverlust;
        }
    }
}
