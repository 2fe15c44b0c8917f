/*
 * Consumer part of a separation station that stands for the station's inlet. Its connections are
 * named PWC and AusgangVerbraucher, and both carry Medium.WW. It adds no hydraulic resistance,
 * because both pressure-loss methods return DruckVerlust.Zero. Its characteristics are the
 * EinzelVerbraucher part of the station's shared Merkmale, and through its interfaces it points
 * back to the station as pressure-regulation unit and product source.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen
{
    [Serializable]
    public class TrennstationVerbraucher : BauteilMitZweiAnschlüssen, IEinzelVerbraucher, IDruckRegulierungsVerbraucher
    {
        IDruckRegulierungsEinheit IDruckRegulierungsVerbraucher.DruckRegulierungsEinheit => Trennstation;

        /// <summary>
        /// Through this interface the product is the station's, while the public Produkt below
        /// always returns null. The result therefore depends on whether the caller holds the
        /// interface or the class type.
        /// </summary>
        IEntnahmeArmatur IEinzelVerbraucher.Produkt => Trennstation.Produkt;

        VerbraucherMerkmale IVerbraucher.Merkmale => Merkmale;

        public Trennstation Trennstation { get; }

        /// <summary>
        /// ReadOnly(true) only marks the property as read-only for property grids; the setter still
        /// writes into the station's Merkmale.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        public EinzelVerbraucherMerkmale Merkmale
        {
            get => Trennstation.Merkmale.EinzelVerbraucher;
            set => Trennstation.Merkmale.EinzelVerbraucher = value;
        }

        public IEntnahmeArmatur Produkt => null;
        public IEinzelVerbraucher VerbraucherEinbauteil => this;

        public TrennstationVerbraucher(Trennstation trennstation)
        {
            Trennstation = trennstation;
            Anschluss1.Name = "PWC";
            Anschluss2.Name = "AusgangVerbraucher";
            Anschluss1.Anschlusstyp = Anschlusstyp.Eingang;
            Anschluss2.Anschlusstyp = Anschlusstyp.Ausgang;
            Anschluss1.Medium = Medium.WW;
            Anschluss2.Medium = Medium.WW;
        }

        public Druck? MaximalerRuheDruck { get; set; }
        /// <summary>
        /// No minimum rest pressure is ever reported.
        /// </summary>
        public Druck? MinimalerRuheDruck => null;
        public int? BerechneteMindestNennweite { get; set; }
        public Druck? BerechneterEingangsdruck { get; set; }

        public void SetzeWandscheibe(Wandscheibe wandscheibe)
        {
        }

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung) => Trennstation.DisplayName + " (Eingang)";

        /// <summary>
        /// The operating case and control difference are ignored, and the call goes to the overload
        /// below, which returns zero for any flow.
        /// </summary>
        public DruckVerlust BerechneDruckverlust(BetriebsFall betriebsFall, Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            return BerechneDruckverlust(auslegungsVolumenstrom);
        }

        public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            return DruckVerlust.Zero;
        }
    }
}
