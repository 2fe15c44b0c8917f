/*
 * Models a pressure booster unit as a pressure-regulating series part with its own feature set.
 * The unit class supplies display names, a technical-data summary and a minimum pump count derived
 * from the flow at its consumer part and the inlet pipe diameter. The feature class holds the pump
 * and reserve-pump counts. In its constructor it writes the booster defaults into the start-part
 * and single-consumer feature objects that its base constructor creates first. Both count setters
 * raise change notifications only when the value actually differs.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung
{
    /// <summary>
    /// The feature object must be a DruckErhöhungsAnlageMerkmale, because the typed Merkmale
    /// property casts base.Merkmale and throws InvalidCastException for any other type.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.TRINKWASSER, componentKind.DRUCKERHOEHUNGSANLAGE)]
    public class DruckErhöhungsAnlage : DruckRegulierungsEinheit, IIstBauteilMitNichtEinstellbaremProdukt, IMaterialListenBauteil
    {
        public DruckErhöhungsAnlage()
        {
            Merkmale = new DruckErhöhungsAnlageMerkmale();
            // Runs after the base constructor has created Verbraucher, so the consumer part exists
            // here; the pressure is given in hPa.
            Verbraucher.MaximalerRuheDruck = Druck.FromHPa(100000);
        }

        public new DruckErhöhungsAnlageMerkmale Merkmale
        {
            get => (DruckErhöhungsAnlageMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public override string[] TypNamen
        {
            get
            {
                return new[]
                {
                    Resources.BauteilTyp_Druckerhöhungsanlage,
                };
            }
        }

        public override string TechnischeDaten
        {
            get
            {
                const string Format = "{0} dp={1}, V={2}, Anzahl Pumpen={3}";
                // Missing values are shown as zero: the start part's computed minimum supply
                // pressure falls back to Druck.Zero and the flow to Volumenstrom.Zero, while a
                // null pump count formats as an empty string.
                return string.Format(Format, DisplayName, DruckHPaGlobalizer.Global.GetDisplayString(StartBauteil.Merkmale.BerechneterMindestVersorgungsdruck.GetValueOrDefault(Druck.Zero)),
                    VolumenstromM3HGlobalizer.Global.GetDisplayString(Förderstrom.GetValueOrDefault(Volumenstrom.Zero)), Merkmale.AnzahlPumpen);
            }
        }

        /// <summary>
        /// Read from the draw-off point of the consumer part; null while that point has no flow.
        /// </summary>
        public Volumenstrom? Förderstrom => Verbraucher.Merkmale.ZapfStelle.Volumenstrom;

        /// <summary>
        /// Both Förderstrom and InnendurchmesserEingangsleitung must have values, since
        /// Nullable.Value throws InvalidOperationException on null. Computes ceil(4·Q /
        /// (0.15·d²·π)) with Q in m³/s and d in m. For example, Q = 0.003 and d = 0.1 give a
        /// divisor of 0.15·0.01·π ≈ 0.00471 and a ratio of 0.012 / 0.00471 ≈ 2.55, so 3 is
        /// returned.
        /// </summary>
        public int BerechneMindestAnzahlPumpen()
        {
            var anzahlPumpen = Math.Ceiling(4 * Förderstrom.Value.InM3ProSec / (0.15 *
                                                                                Math.Pow(InnendurchmesserEingangsleitung.Value.InMeter, 2) * Math.PI));
            return (int) anzahlPumpen;
        }

        /// <summary>
        /// Booster units default to true, while DruckMindererMerkmale uses false.
        /// </summary>
        public override bool DefaultWertFürNachRegelnDerDruckerhöhungErmitteln => DruckErhöhungsAnlageMerkmale.DefaultMindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln;
    }

    [Serializable]
    public class DruckErhöhungsAnlageMerkmale : DruckRegulierungsEinheitMerkmale, IDeserializable
    {
        public static readonly Druck DefaultEingangsDruck = Druck.FromHPa(1000);
        public static readonly bool DefaultMindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = true;

        private int? _anzahlPumpen;
        private int? _anzahlReservepumpen;

        public int? AnzahlPumpen
        {
            get => _anzahlPumpen;
            set
            {
                // Equal assignments return early, so no PropertyChanged is raised without a
                // change; AnzahlReservepumpen follows the same rule.
                if (_anzahlPumpen == value)
                {
                    return;
                }

                _anzahlPumpen = value;
                OnPropertyChanged(nameof(AnzahlPumpen));
            }
        }

        public int? AnzahlReservepumpen
        {
            get => _anzahlReservepumpen;
            set
            {
                if (_anzahlReservepumpen == value)
                {
                    return;
                }

                _anzahlReservepumpen = value;
                OnPropertyChanged(nameof(AnzahlReservepumpen));
            }
        }

        #region IDeserializable

        public void OnDeserialize()
        {
        }

        #endregion

        /// <summary>
        /// The base constructor has already created StartBauteil and EinzelVerbraucher, so both can
        /// be set here. The consumer side defaults to the volume-flow type from the connection
        /// editor and gets DefaultEingangsDruck as its minimum flow pressure.
        /// </summary>
        public DruckErhöhungsAnlageMerkmale()
        {
            StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = DefaultMindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln;
            EinzelVerbraucher.DurchflussBerechnungsTypDefault = DurchflussBerechnungsTyp.VolumenstromGemäßAnschlusseditor;
            EinzelVerbraucher.ZapfStelle.MindestFließDruck = DefaultEingangsDruck;
        }
    }
}
