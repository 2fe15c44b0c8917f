/*
 * Models the starting point of a drinking-water network as a component with one connection and
 * holds the supply data entered for it. StartBauteil pairs a hydraulic connection with a
 * StartBauteilMerkmale instance and exposes the position of that connection's node. StartBauteilPw
 * keeps the same features but uses a different connection. The features class stores summer and
 * winter inlet temperatures, minimum supply pressure, geodetic height and water hardness, and
 * raises property-changed notifications when these are set.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Point3D = System.Windows.Media.Media3D.Point3D;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Einbauteil für die Anschlussstelle
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    public class StartBauteil : BauteilMitEinemAnschluss, IStartBauteil
    {
        public StartBauteil()
        {
            // Assigned before the connections so the typed Merkmale getter finds a
            // StartBauteilMerkmale on a newly built instance.
            Merkmale = new StartBauteilMerkmale();
            Name = "StartBauteil";
            Anschlüsse = new AnschlussCollection(
                new HydraulikAnschluss()
                {
                    Name = "Anschluss1"
                });
        }

        /// <summary>
        /// Yields null while the connection has no node.
        /// </summary>
        public virtual Point3D? AnschlussPosition => Anschluss1.Node?.Position;

        /// <summary>
        /// Hides the base Merkmale behind a typed view. The getter's cast throws
        /// InvalidCastException if some other Merkmale type was assigned through the base property.
        /// </summary>
        public virtual new StartBauteilMerkmale Merkmale
        {
            get { return (StartBauteilMerkmale) base.Merkmale; }
            set { base.Merkmale = value; }
        }

        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Startbauteil };
    }

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.HWSA, componentKind.GlobalStartingPoint)]
    [ComponentKind(componentTrade.HWSA, componentKind.globalEndingComponentWithConnectomForSewageComponents)]
    public class StartBauteilPw : StartBauteil
    {
        public StartBauteilPw()
        {
            // Runs after the StartBauteil constructor and replaces its hydraulic connection
            // collection with one that holds a pressureless drinking-water connection of
            // unspecified medium.
            Anschlüsse = new AnschlussCollection(
                new TrinkwasserAnschluss(Anschlusstyp.Drucklos)
                {
                    Medium = Common.Domaintypes.Hydraulik.Medium.Unspecified,
                    Name = "Neutraler Anschluss",
                });
        }

        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Startbauteil };
    }

    /// <summary>
    /// Merkmale des Bauteiles <see cref="StartBauteil"/>.
    /// </summary>
    [Serializable]
    public class StartBauteilMerkmale : BauteilMerkmale
    {
        #region Private Fields
        /// <summary>
        /// All backing fields are nullable, so null means no value has been entered.
        /// </summary>
        Temperatur? _eintrittsTemperaturImSommer;
        Temperatur? _eintrittsTemperaturImWinter;
        Länge? _geodätischeHöhe;
        Druck? _mindestVersorgungsdruck;
        bool? _mindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln;
        Wasserhärte? _wasserhärte;
        #endregion

        [UserValueProperty]
        public Temperatur? EintrittsTemperaturImSommer
        {
            get { return _eintrittsTemperaturImSommer; }
            set
            {
                // Notifies only on a real change. Lifted nullable equality treats null and null as
                // equal, so clearing a value that is already empty raises nothing. The same
                // pattern holds for the setters below, except GeodätischeHöhe.
                if (_eintrittsTemperaturImSommer != value)
                {
                    _eintrittsTemperaturImSommer = value;
                    OnPropertyChanged("EintrittsTemperaturImSommer");
                }
            }
        }

        [UserValueProperty]
        public Temperatur? EintrittsTemperaturImWinter
        {
            get { return _eintrittsTemperaturImWinter; }
            set
            {
                if (_eintrittsTemperaturImWinter != value)
                {
                    _eintrittsTemperaturImWinter = value;
                    OnPropertyChanged("EintrittsTemperaturImWinter");
                }
            }
        }

        [UserValueProperty]
        public Druck? MindestVersorgungsdruck
        {
            get { return _mindestVersorgungsdruck; }
            set
            {
                if (_mindestVersorgungsdruck != value)
                {
                    _mindestVersorgungsdruck = value;
                    OnPropertyChanged("MindestVersorgungsdruck");
                }
            }
        }

        [UserValueProperty]
        public bool? MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln
        {
            get { return _mindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln; }
            set
            {
                if (_mindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln != value)
                {
                    _mindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = value;
                    OnPropertyChanged("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln");
                }
            }
        }

        /// <summary>
        /// Plain auto-property with neither UserValueProperty nor change notification, unlike the
        /// user values around it.
        /// </summary>
        public Druck? BerechneterMindestVersorgungsdruck { get; set; }

        [UserValueProperty]
        public Länge? GeodätischeHöhe
        {
            get { return _geodätischeHöhe; }
            // Raises PropertyChanged on every assignment, even when the value stays the same.
            set { _geodätischeHöhe = value; OnPropertyChanged("GeodätischeHöhe"); }
        }

        [UserValueProperty]
        public Wasserhärte? Wasserhärte
        {
            get { return _wasserhärte; }
            set
            {
                if (_wasserhärte != value)
                {
                    _wasserhärte = value;
                    OnPropertyChanged("Wasserhärte");
                }
            }
        }
    }

}
