/*
 * Holds the settable values Regenrückhalteraum, Drosselabfluss, WiederkehrzeitInJahren,
 * Zuschlagsfaktor and Freiflächenbezeichnung on top of BauteilMerkmale. Each of these raises
 * OnPropertyChanged only when its value actually changes. Deckelhöhe and Eingangshöhe are plain
 * auto-properties that notify nobody. Three of the values carry UserValueProperty.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume
{
    [Serializable]
    public class RegenrückhalteraumMerkmale : BauteilMerkmale
    {
        /// <summary>
        /// These constants seed the backing fields, so a new instance starts at 2 years and a
        /// factor of 1.15 without raising any notification.
        /// </summary>
        public const int DefaultWiederkehrzeitInJahren = 2;

        public const double DefaultZuschlagsfaktor = 1.15;

        private int _wiederkehrzeitInJahren = DefaultWiederkehrzeitInJahren;

        private double _zuschlagsfaktor = DefaultZuschlagsfaktor;

        private string _freiflächenbezeichnung;

        private Volumen? _regenrückhalteraum;

        private Volumenstrom? _drosselabfluss;

        [UserValueProperty]
        public Volumen? Regenrückhalteraum
        {
            get
            {
                return _regenrückhalteraum;
            }

            set
            {
                // The lifted != of the nullable Volumen treats null and null as equal and null
                // versus a value as different, so re-setting null or an equal volume raises
                // nothing.
                if (_regenrückhalteraum != value)
                {
                    this._regenrückhalteraum = value;
                    OnPropertyChanged(nameof(Regenrückhalteraum));
                }
            }
        }

        [UserValueProperty]
        public Volumenstrom? Drosselabfluss
        {
            get
            {
                return _drosselabfluss;
            }

            set
            {
                // This works like Regenrückhalteraum: a nullable comparison, and a store and
                // notify step only on a real change.
                if (_drosselabfluss != value)
                {
                    this._drosselabfluss = value;
                    OnPropertyChanged(nameof(Drosselabfluss));
                }
            }
        }

        public int WiederkehrzeitInJahren
        {
            get { return _wiederkehrzeitInJahren; }
            set
            {
                // Only a differing int is stored and announced, so assigning the current value is
                // silent.
                if (value != _wiederkehrzeitInJahren)
                {
                    _wiederkehrzeitInJahren = value;
                    OnPropertyChanged(nameof(WiederkehrzeitInJahren));
                }
            }
        }

        public double Zuschlagsfaktor
        {
            get { return _zuschlagsfaktor; }
            set
            {
                // double.Equals treats NaN as equal to NaN, so setting NaN twice raises a single
                // notification, whereas == would report a change every time.
                if (value.Equals(_zuschlagsfaktor)) return;
                _zuschlagsfaktor = value;
                OnPropertyChanged(nameof(Zuschlagsfaktor));
            }
        }

        /// <summary>
        /// These auto-properties raise no PropertyChanged, so listeners of OnPropertyChanged are
        /// not told when either height changes.
        /// </summary>
        public Länge? Deckelhöhe { get; set; }

        public Länge? Eingangshöhe { get; set; }

        [UserValueProperty]
        public string Freiflächenbezeichnung
        {
            get
            {
                return _freiflächenbezeichnung;
            }

            set
            {
                // String != compares by value, so assigning an equal string raises nothing, while
                // null and an empty string count as different.
                if (_freiflächenbezeichnung != value)
                {
                    _freiflächenbezeichnung = value;
                    OnPropertyChanged(nameof(Freiflächenbezeichnung));
                }
            }
        }
    }
}
