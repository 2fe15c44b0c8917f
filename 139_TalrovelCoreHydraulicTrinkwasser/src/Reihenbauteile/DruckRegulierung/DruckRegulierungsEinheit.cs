/*
 * Provides the shared base for pressure-regulating series parts. Each unit is built from two inner
 * parts, a consumer part and a start part, which its constructor creates and lists in Einbauteile.
 * Their settings live together in one DruckRegulierungsEinheitMerkmale object, which subscribes to
 * change events of its start-part and consumer features and re-raises them as its own change. The
 * start part reads and writes its features through its owning unit rather than holding its own
 * copy. When the unit's Merkmale property changes, the nested feature objects are reassigned so
 * that their subscriptions are set up again.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung
{
	[Serializable]
    public abstract class DruckRegulierungsEinheit : ReihenBauteil, IBauteilMitZuDimensionierendemProdukt, IMaterialListenBauteil, IDruckRegulierungsEinheit
    {
        /// <summary>
        /// Gives the default for the start part's readjust flag; each derived unit returns the
        /// value its feature class uses.
        /// </summary>
        public abstract bool DefaultWertFürNachRegelnDerDruckerhöhungErmitteln { get; }

        protected DruckRegulierungsEinheit()
        {
            Verbraucher = new DruckRegulierungsVerbraucher(this);
            StartBauteil = new DruckRegulierungsStartBauteil(this);
            // The consumer part comes first in Einbauteile and the start part second.
            Einbauteile = new BauteilMitZweiAnschlüssen[] { Verbraucher, StartBauteil };
        }

        public new DruckRegulierungsEinheitMerkmale Merkmale
        {
            get => (DruckRegulierungsEinheitMerkmale) base.Merkmale;
            set => base.Merkmale = value;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(Merkmale):
                    // The pattern match skips a null feature object. Assigning each nested feature
                    // object to itself runs its setter, which removes and then re-adds
                    // OnMerkmalePropertyChanged, so the handler stays attached once.
                    if (base.Merkmale is DruckRegulierungsEinheitMerkmale merkmale)
                    {
                        merkmale.StartBauteil = merkmale.StartBauteil;
                        merkmale.EinzelVerbraucher = merkmale.EinzelVerbraucher;
                    }
                    break;
            }
        }

        #region IDruckRegulierungsEinheit

        /// <summary>
        /// Returns a new one-element array on each call.
        /// </summary>
        IDruckRegulierungsVerbraucher[] IDruckRegulierungsEinheit.Verbraucher => new IDruckRegulierungsVerbraucher[] { Verbraucher };
        IStartBauteil IDruckRegulierungsEinheit.StartBauteil => StartBauteil;

        public DruckRegulierungsVerbraucher Verbraucher { get; set; }
        public DruckRegulierungsStartBauteil StartBauteil { get; set; }
        public Durchmesser? InnendurchmesserEingangsleitung { get; set; }
        public Temperatur? WasserTemperaturEingangsleitung { get; set; }

        #endregion
    }

    [Serializable]
    public abstract class DruckRegulierungsEinheitMerkmale : BauteilMerkmale
    {
        private StartBauteilMerkmale _startBauteil;
        private EinzelVerbraucherMerkmale _einzelVerbraucher;

        protected DruckRegulierungsEinheitMerkmale()
        {
            StartBauteil = new StartBauteilMerkmale();
            EinzelVerbraucher = new EinzelVerbraucherMerkmale();
        }

        private void OnMerkmalePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Forwards any nested change under the name of this handler rather than the name of
            // the nested property, so listeners learn only that something inside changed.
            OnPropertyChanged(nameof(OnMerkmalePropertyChanged));
        }

        public EinzelVerbraucherMerkmale EinzelVerbraucher
        {
            get => _einzelVerbraucher;
            set
            {
                // Unsubscribing before replacing keeps a swapped-out feature object from still
                // raising changes here; null is allowed for both the old and the new value.
                if (_einzelVerbraucher != null)
                {
                    _einzelVerbraucher.PropertyChanged -= OnMerkmalePropertyChanged;
                }

                _einzelVerbraucher = value;

                if (_einzelVerbraucher != null)
                {
                    _einzelVerbraucher.PropertyChanged += OnMerkmalePropertyChanged;
                }
            }
        }

        public StartBauteilMerkmale StartBauteil
        {
            get => _startBauteil;
            set
            {
                // Uses the same unsubscribe-then-subscribe order as EinzelVerbraucher.
                if (_startBauteil != null)
                {
                    _startBauteil.PropertyChanged -= OnMerkmalePropertyChanged;
                }

                _startBauteil = value;

                if (_startBauteil != null)
                {
                    _startBauteil.PropertyChanged += OnMerkmalePropertyChanged;
                }
            }
        }
    }

    [Serializable]
    public class DruckRegulierungsStartBauteil : BauteilMitZweiAnschlüssen, IStartBauteil, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        /// <summary>
        /// The owning unit is fixed at construction; Merkmale and GetBeschreibung both go through
        /// it.
        /// </summary>
        public DruckRegulierungsEinheit DruckRegulierungsEinheit { get; }

        public DruckRegulierungsStartBauteil(DruckRegulierungsEinheit druckRegulierungsEinheit)
        {
            DruckRegulierungsEinheit = druckRegulierungsEinheit;

            // Anschluss2 is the outlet, and its node supplies AnschlussPosition.
            Anschluss1.Name = "EingangStartBauteil";
            Anschluss2.Name = "Ausgang";

            Anschluss1.Anschlusstyp = Anschlusstyp.Eingang;
            Anschluss2.Anschlusstyp = Anschlusstyp.Ausgang;
        }

        public new StartBauteilMerkmale Merkmale
        {
            // The features are held in the owner's Merkmale, so replacing the owner's feature
            // object also changes what this start part sees. Setting them here goes through the
            // owner's subscribing setter.
            get => DruckRegulierungsEinheit.Merkmale.StartBauteil;
            set => DruckRegulierungsEinheit.Merkmale.StartBauteil = value;
        }

        #region IStartBauteil

        /// <summary>
        /// Null while the outlet connection has no node.
        /// </summary>
        public Point3D? AnschlussPosition => Anschluss2.Node?.Position;

        #endregion

        #region IIstBauteilMitAuslegungsAbhängigerBeschreibung

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            // The text is the same for either flow direction: the owner's display name with an
            // outlet label.
            return $@"{DruckRegulierungsEinheit.DisplayName} (Ausgang)";
        }

        #endregion
    }
}
