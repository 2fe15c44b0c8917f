/*
 * Holds the editable design values of a thermal generator and raises a property-change event for
 * each value only when the new value differs from the stored one. Two derived getters fill in
 * defaults for the regulator maximum and the safety limit. Kv and zeta are kept mutually exclusive
 * by their setters, with zeta starting at zero.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger
{
    [Serializable]
    public class ThermischerErzeugerMerkmale : BauteilMerkmale
    {
        /// <summary>
        /// Used by MaximumTemperaturregler whenever no maximum is fixed.
        /// </summary>
        public static readonly Temperatur DefaultMaximumTemperaturregler = Temperatur.FromGradC(90);
        /// <summary>
        /// Fixed at 120 °C and exposed as a shared constant.
        /// </summary>
        public static readonly Temperatur MaxSicherheitsTemperaturBegrenzung = Temperatur.FromGradC(120);

        private bool _rücklaufTemperaturIstExternerWert;
        /// <summary>
        /// All four IstExternerWert flags follow the same guard: assigning the current value
        /// returns early and raises no event.
        /// </summary>
        public bool RücklaufTemperaturIstExternerWert
        {
            get { return _rücklaufTemperaturIstExternerWert; }
            set
            {
                if (value == _rücklaufTemperaturIstExternerWert) return;
                _rücklaufTemperaturIstExternerWert = value;
                OnPropertyChanged("RücklaufTemperaturIstExternerWert");
            }
        }

        private bool _vorlaufTemperaturIstExternerWert;
        public bool VorlaufTemperaturIstExternerWert
        {
            get { return _vorlaufTemperaturIstExternerWert; }
            set
            {
                if (value == _vorlaufTemperaturIstExternerWert) return;
                _vorlaufTemperaturIstExternerWert = value;
                OnPropertyChanged("VorlaufTemperaturIstExternerWert");
            }
        }

        public Temperatur MaximumTemperaturregler
        {
            // A fixed maximum wins; with none, the 90 °C default is used.
            get { return FestgelegtesMaximumTemperaturregler ?? DefaultMaximumTemperaturregler; }
        }

        public Temperatur SicherheitsTemperaturBegrenzung
        {
            // A fixed limit wins; otherwise the limit follows the regulator maximum plus
            // Temperatur.FromGradC(5). With nothing fixed it is DefaultMaximumTemperaturregler
            // plus that amount, and fixing a different maximum moves the limit with it. Because it
            // is computed on each read, no change event is raised for it.
            get { return FestgelegteSicherheitsTemperaturBegrenzung ?? MaximumTemperaturregler + Temperatur.FromGradC(5); }
        }

        private bool _inhaltIstExternerWert;
        public bool InhaltIstExternerWert
        {
            get { return _inhaltIstExternerWert; }
            set
            {
                if (value == _inhaltIstExternerWert) return;
                _inhaltIstExternerWert = value;
                OnPropertyChanged("InhaltIstExternerWert");
            }
        }

        private bool _leistungIstExternerWert;
        public bool LeistungIstExternerWert
        {
            get { return _leistungIstExternerWert; }
            set
            {
                if (value == _leistungIstExternerWert) return;
                _leistungIstExternerWert = value;
                OnPropertyChanged("LeistungIstExternerWert");
            }
        }

        private string _festgelegteFluidId;
        public string FestgelegteFluidId
        {
            get { return _festgelegteFluidId; }
            set
            {
                // Strings are compared by value, so assigning an equal string raises no event,
                // while null and empty count as different.
                if (value != _festgelegteFluidId)
                {
                    _festgelegteFluidId = value;
                    OnPropertyChanged("FestgelegteFluidId");
                }
            }
        }

        private Leistung? _abgabeLeistung;
        public Leistung? AbgabeLeistung
        {
            get { return _abgabeLeistung; }
            set
            {
                // The lifted comparison treats two nulls as equal and null versus a value as a
                // change, so clearing a set value does raise the event; the other nullable setters
                // behave the same.
                if (value != _abgabeLeistung)
                {
                    _abgabeLeistung = value;
                    OnPropertyChanged("AbgabeLeistung");
                }
            }
        }

        private Volumen? _festgelegterInhalt;
        public Volumen? FestgelegterInhalt
        {
            get { return _festgelegterInhalt; }
            set
            {
                if (value != _festgelegterInhalt)
                {
                    _festgelegterInhalt = value;
                    OnPropertyChanged("FestgelegterInhalt");
                }
            }
        }

        private Temperatur? _festgelegteRücklaufTemperatur;
        public Temperatur? FestgelegteRücklaufTemperatur
        {
            get { return _festgelegteRücklaufTemperatur; }
            set
            {
                if (value != _festgelegteRücklaufTemperatur)
                {
                    _festgelegteRücklaufTemperatur = value;
                    OnPropertyChanged("FestgelegteRücklaufTemperatur");
                }
            }
        }

        private Temperatur? _festgelegteSicherheitsTemperaturBegrenzung;
        public Temperatur? FestgelegteSicherheitsTemperaturBegrenzung
        {
            get { return _festgelegteSicherheitsTemperaturBegrenzung; }
            set
            {
                if (value != _festgelegteSicherheitsTemperaturBegrenzung)
                {
                    _festgelegteSicherheitsTemperaturBegrenzung = value;
                    OnPropertyChanged("FestgelegteSicherheitsTemperaturBegrenzung");
                }
            }
        }

        private Temperatur? _festgelegtesMaximumTemperaturregler;
        public Temperatur? FestgelegtesMaximumTemperaturregler
        {
            get { return _festgelegtesMaximumTemperaturregler; }
            set
            {
                if (value != _festgelegtesMaximumTemperaturregler)
                {
                    _festgelegtesMaximumTemperaturregler = value;
                    OnPropertyChanged("FestgelegtesMaximumTemperaturregler");
                }
            }
        }

        private Temperatur? _festgelegteVorlaufTemperatur;
        public Temperatur? FestgelegteVorlaufTemperatur
        {
            get { return _festgelegteVorlaufTemperatur; }
            set
            {
                if (value != _festgelegteVorlaufTemperatur)
                {
                    _festgelegteVorlaufTemperatur = value;
                    OnPropertyChanged("FestgelegteVorlaufTemperatur");
                }
            }
        }

        /// <summary>
        /// Kv and zeta exclude each other. Setting one to a value clears the other, with its change
        /// event. Setting one to null leaves the other unchanged.
        /// </summary>
        private KvWert? _kvWert;
        /// <summary>
        /// When a value is set, the field changes first, then ZetaWert is cleared and raises its
        /// own event, and then the KvWert event follows. Clearing zeta does not call back into this
        /// setter, because the ZetaWert setter only clears Kv for a non-null value, so there is no
        /// loop.
        /// </summary>
        public KvWert? KvWert
        {
            get { return _kvWert; }
            set
            {
                if (value != _kvWert)
                {
                    _kvWert = value;
                    if (_kvWert.HasValue)
                    {
                        ZetaWert = null;
                    }
                    OnPropertyChanged("KvWert");
                }
            }
        }

        /// <summary>
        /// Starts at zero, so a new instance has zeta set and Kv null. For example, assigning a Kv
        /// to a fresh instance sets _kvWert, drops zeta to null with a ZetaWert event, and then
        /// raises the KvWert event.
        /// </summary>
        private ZetaWert? _zetaWert = Talrovel.Common.Domaintypes.Hydraulik.ZetaWert.Zero;
        public ZetaWert? ZetaWert
        {
            get { return _zetaWert; }
            set
            {
                if (value != _zetaWert)
                {
                    _zetaWert = value;
                    if (_zetaWert.HasValue)
                    {
                        KvWert = null;
                    }
                    OnPropertyChanged("ZetaWert");
                }
            }
        }
    }
}
