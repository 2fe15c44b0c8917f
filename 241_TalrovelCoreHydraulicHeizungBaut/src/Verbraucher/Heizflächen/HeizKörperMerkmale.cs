/*
 * Holds the editable characteristics of a radiator: size, automatic placement, control deviation,
 * flow-rate share, the chosen valve insert and thermostat head, and a Kv or zeta value. Each
 * guarded setter stores the new value and raises PropertyChanged with the property's name only
 * when the value differs, so the name strings must follow any rename. Kv and zeta clear each other
 * through their setters, and ResetVerknüpfung extends the base unlinking by dropping the
 * valve-insert assignment flag.
 */
using System;
using System.Runtime.Serialization;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen
{
    [Serializable]
    public class HeizKörperMerkmale : HeizflächenMerkmale
    {
        #region Felder
        private KvWert? _kvWert;
        private bool _isAutomatischPositioniert;
        private Länge? _heizkörperLänge;
        private Länge? _heizkörperTiefe;
        private Länge? _heizkörperHöhe;
        private bool _isVentilEinsatzZuordnungOk;
        private double? _regelDifferenz;
        private DatanormLink _festgelegterDatanormLinkVentilEinsatz;
        private string _festgelegteProduktfolgeIdVentilEinsatz;
        private DatanormLink _festgelegterDatanormLinkThermostatKopf;
        private string _festgelegteProduktfolgeIdThermostatKopf;
        /// <summary>
        /// A new instance thus starts with zeta at zero and Kv at null.
        /// </summary>
        private ZetaWert? _zetaWert = Talrovel.Common.Domaintypes.Hydraulik.ZetaWert.Zero;
        private Verhältnis? _massenstromAnteil;

        #endregion

        #region Eigenschaften
        /// <summary>
        /// Assigning a value here clears Kv, with its change notification. Assigning null leaves
        /// Kv as it is.
        /// </summary>
        public new ZetaWert? ZetaWert
        {
            // Declared with new, so code holding this object through a base-type reference reaches
            // the base ZetaWert, not this field.
            get { return _zetaWert; }
            set
            {
                // Trace for zeta = z while Kv holds k: the field takes z, KvWert = null clears k
                // and raises KvWert, then ZetaWert is raised, so listeners see KvWert first. The
                // inequality check is what stops the two setters from calling each other without
                // end.
                if (_zetaWert != value)
                {
                    _zetaWert = value;
                    if (_zetaWert.HasValue)
                        KvWert = null;

                    OnPropertyChanged("ZetaWert");
                }
            }
        }

        /// <summary>
        /// The mirror of ZetaWert: a Kv value clears zeta, and null leaves zeta unchanged.
        /// This keeps the two mutually exclusive.
        /// </summary>
        public new KvWert? KvWert
        {
            // This also hides the base KvWert, so the Kv/zeta exclusion holds only for writes made
            // through this type.
            get { return _kvWert; }
            set
            {
                // Same pattern as ZetaWert: Kv = k while zeta is set clears zeta, raising ZetaWert
                // before KvWert; assigning null clears only Kv, so both can end up null.
                if (_kvWert != value)
                {
                    _kvWert = value;
                    if (_kvWert.HasValue)
                        ZetaWert = null;

                    OnPropertyChanged("KvWert"); 
                }
            }
        }
    
        public bool IsAutomatischPositioniert
        {
            get { return _isAutomatischPositioniert; }
            set
            {
                if (_isAutomatischPositioniert != value)
                {
                    _isAutomatischPositioniert = value;
                    OnPropertyChanged("IsAutomatischPositioniert");
                }
            }
        }

        public bool IsVentilEinsatzZuordnungOk
        {
            get { return _isVentilEinsatzZuordnungOk; }
            set
            {
                if (_isVentilEinsatzZuordnungOk != value)
                {
                    _isVentilEinsatzZuordnungOk = value;
                    OnPropertyChanged("IsVentilEinsatzZuordnungOk");
                }
            }
        }

        public virtual DatanormLink FestgelegterDatanormLinkVentilEinsatz
        {
            get { return _festgelegterDatanormLinkVentilEinsatz; }
            set
            {
                if (_festgelegterDatanormLinkVentilEinsatz != value)
                {
                    _festgelegterDatanormLinkVentilEinsatz = value;
                    OnPropertyChanged("FestgelegterDatanormLinkVentilEinsatz");
                }
            }
        }

        public virtual string FestgelegteProduktfolgeIdVentilEinsatz
        {
            get { return _festgelegteProduktfolgeIdVentilEinsatz; }
            set
            {
                if (_festgelegteProduktfolgeIdVentilEinsatz != value)
                {
                    _festgelegteProduktfolgeIdVentilEinsatz = value;
                    OnPropertyChanged("FestgelegteProduktfolgeIdVentilEinsatz");
                }
            }
        }

        #endregion

        #region Methoden

        public override void ResetVerknüpfung()
        {
            // The base reset runs first and clears the heat-load link fields through their
            // setters, each raising its own notification when it changes.
            base.ResetVerknüpfung();
            // Written to the field, not the property, so this reset raises no
            // IsVentilEinsatzZuordnungOk notification.
            _isVentilEinsatzZuordnungOk = false;
        }

        #endregion

        #region REDESIGN
        /// <summary>
        /// Null means there is no radiator-specific value; the integrated thermostatic valve reads
        /// this and substitutes its own default when it is null.
        /// </summary>
        [UserValueProperty]
        public double? RegelDifferenz
        {
            get
            {
                return _regelDifferenz;
            }
            set
            {
                if (_regelDifferenz != value)
                {
                    _regelDifferenz = value;
                    OnPropertyChanged("RegelDifferenz");
                }
            }
        }

        /// <summary>
        /// The integrated thermostatic valve of a VentilHeizkörper forwards its thermostat-head
        /// link and product-line id to these two properties, so both live in the parent radiator's
        /// characteristics.
        /// </summary>
        [DataMember]
        public virtual DatanormLink FestgelegterDatanormLinkThermostatKopf {
            get
            {
                return _festgelegterDatanormLinkThermostatKopf;
            }
            set
            {
                if (_festgelegterDatanormLinkThermostatKopf != value)
                {
                    _festgelegterDatanormLinkThermostatKopf = value;
                    OnPropertyChanged("FestgelegterDatanormLinkThermostatKopf");
                }
            }
        }

        [DataMember]
        public string FestgelegteProduktfolgeIdThermostatKopf
        {
            get
            {
                return _festgelegteProduktfolgeIdThermostatKopf;
            }
            set
            {
                if (_festgelegteProduktfolgeIdThermostatKopf != value)
                {
                    _festgelegteProduktfolgeIdThermostatKopf = value;
                    OnPropertyChanged("FestgelegteProduktfolgeIdThermostatKopf");
                }
            }
        }

        /// <summary>
        /// Length, depth and height may be null; changing a value to null raises the notification
        /// like any other change.
        /// </summary>
        public Länge? HeizkörperLänge
        {
            get
            {
                return _heizkörperLänge;
            }
            set
            {
                if (_heizkörperLänge != value)
                {
                    _heizkörperLänge = value;
                    OnPropertyChanged("HeizkörperLänge");
                }
            }
        }

        public Länge? HeizkörperTiefe
        {
            get
            {
                return _heizkörperTiefe;
            }
            set
            {
                if (_heizkörperTiefe != value)
                {
                    _heizkörperTiefe = value;
                    OnPropertyChanged("HeizkörperTiefe");
                }
            }
        }

        public Länge? HeizkörperHöhe
        {
            get
            {
                return _heizkörperHöhe;
            }
            set
            {
                if (_heizkörperHöhe != value)
                {
                    _heizkörperHöhe = value;
                    OnPropertyChanged("HeizkörperHöhe");
                }
            }
        }

        /// <summary>
        /// This is a nullable mass-flow share, and it follows the same notify-on-change rule as the
        /// other setters.
        /// </summary>
        public Verhältnis? MassenstromAnteil
        {
            get
            {
                return _massenstromAnteil;
            }
            set
            {
                if( _massenstromAnteil != value)
                {
                    _massenstromAnteil = value;
                    OnPropertyChanged("MassenstromAnteil");
                }
            }
        }

        #endregion

    }
}
