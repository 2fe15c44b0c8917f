/*
 * Models one inlet of a two-inlet safety separation station as a single consumer whose
 * characteristics, product and pressure regulation come from the owning station. The station
 * builds two of these segments and gives each one an adapter over the station's own
 * characteristics. The segment adds no pressure loss, so a hydraulic calculation treats the inlet
 * as a demand point only.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5
{
    [Serializable]
    public class FK5VerbraucherSegment : BauteilMitZweiAnschlüssen, IEinzelVerbraucher, IRuheDruckValidierbar, IApparateDruckverlust, IDruckRegulierungsVerbraucher
    {
        public FK5_2Zuläufe Trennstation { get; }

        /// <summary>
        /// Pressure regulation reaches the owning station through this segment, because the station
        /// itself is the regulation unit.
        /// </summary>
        IDruckRegulierungsEinheit IDruckRegulierungsVerbraucher.DruckRegulierungsEinheit => Trennstation;

        /// <summary>
        /// Through the consumer interface the station's product is returned, while the public
        /// Produkt property below returns null.
        /// </summary>
        IEntnahmeArmatur IEinzelVerbraucher.Produkt => Trennstation.Produkt;

        VerbraucherMerkmale IVerbraucher.Merkmale => Merkmale;

        public bool DefaultWertFürNachRegelnDerDruckerhöhungErmitteln => false;

        public Druck? BerechneterEingangsdruck { get; set; }

        [ReadOnly(true)]
        public new EinzelVerbraucherMerkmale Merkmale
        {
            // The as cast yields null when the stored characteristics are of another type.
            get => base.Merkmale as EinzelVerbraucherMerkmale;
            set => base.Merkmale = value;
        }

        public IEntnahmeArmatur Produkt => null;
        public IEinzelVerbraucher VerbraucherEinbauteil => this;

        public FK5VerbraucherSegment(FK5_2Zuläufe trennstation, Fk5MermaleToEinzelVerbraucherMerkmaleAdapter merkmaleAdapter, AnschlussCollection anschlüsse)
            : base(anschlüsse)
        {
            Merkmale = merkmaleAdapter;
            Trennstation = trennstation;
        }

        public Druck? MaximalerRuheDruck { get; set; }
        /// <summary>
        /// No minimum resting pressure is given for this inlet, so the value is always null.
        /// </summary>
        public Druck? MinimalerRuheDruck => null;
        public int? BerechneteMindestNennweite { get; set; }
        public void SetzeWandscheibe(Wandscheibe wandscheibe)
        {
        }

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            // The flow direction is not used; for a station named X the text is "X (Eingang)".
            return Trennstation.DisplayName + " (Eingang)";
        }

        public DruckVerlust BerechneDruckverlust(Talrovel.Core.Hydraulic.Teilstrecken.BetriebsFall betriebsFall,
                                                 Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            // The operating case is ignored and the call forwards to the overload below.
            return BerechneDruckverlust(auslegungsVolumenstrom);
        }

        public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            // The loss is zero for every flow and every control difference.
            return DruckVerlust.Zero;
        }
    }
}
