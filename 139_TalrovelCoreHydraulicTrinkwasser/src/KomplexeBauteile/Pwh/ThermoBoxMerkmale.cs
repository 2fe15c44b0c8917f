/*
 * Holds the user-editable settings shared by drinking-water heaters, plus the extra settings of a
 * ThermoBox. Each notifying setter compares the new value with the stored one and calls
 * OnPropertyChanged only when it differs. The abstract base supplies a supply temperature and a
 * power value that falls back to a default when no power is fixed.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh
{
    [Serializable]
    public abstract class TrinkwasserErwärmerMerkmale : BauteilMerkmale
    {
        private Nullable<Temperatur> _vorlaufTemperatur;

        [UserValueProperty]
        public Nullable<Temperatur> VorlaufTemperatur
        {
            get { return _vorlaufTemperatur; }
            set
            {
                if (_vorlaufTemperatur == value)
                    return;

                _vorlaufTemperatur = value;
                OnPropertyChanged(nameof(VorlaufTemperatur));
            }
        }

        private Nullable<Common.Domaintypes.Leistung> _festgelegteLeistung;

        /// <summary>
        /// Returns the fixed power, or 24 kW when FestgelegteLeistung is null; setting the fixed
        /// value raises a notification for FestgelegteLeistung only, not for Leistung.
        /// </summary>
        public Common.Domaintypes.Leistung Leistung
        {
            get { return FestgelegteLeistung ?? Common.Domaintypes.Leistung.FromKW(24); }
        }

        [UserValueProperty]
        public Nullable<Common.Domaintypes.Leistung> FestgelegteLeistung 
        {
            get { return _festgelegteLeistung; }
            set
            {
                if (_festgelegteLeistung == value)
                    return;

                _festgelegteLeistung = value;
                OnPropertyChanged(nameof(FestgelegteLeistung));
            }
        }
    }

    /// <summary>
    /// Meets IZirkulationsMerkmale through TemperaturSpreizung, and adds device counts and
    /// accessory links to the shared heater settings.
    /// </summary>
    [Serializable]
    public class ThermoBoxMerkmale : TrinkwasserErwärmerMerkmale, IZirkulationsMerkmale
    {
        private ZubehörLink[] _zubehörLinks;
        private Nullable<Int32> _festgelegteAnzahlGeräteSpitzenlast;
        private Nullable<Int32> _festgelegteAnzahlGeräteZirkulation;
        private Nullable<TemperaturDifferenz> _festgelegteTemperaturSpreizung;

        [UserValueProperty]
        public Nullable<Int32> FestgelegteAnzahlGeräteSpitzenlast
        {
            get { return _festgelegteAnzahlGeräteSpitzenlast; }
            set
            {
                // Uses the lifted != on Nullable<int>: null to 3 and 3 to null count as changes,
                // while null to null does not.
                if (value != _festgelegteAnzahlGeräteSpitzenlast)
                {
                    _festgelegteAnzahlGeräteSpitzenlast = value;
                    OnPropertyChanged(nameof(FestgelegteAnzahlGeräteSpitzenlast));
                }
            }
        }

        public Nullable<Int32> FestgelegteAnzahlGeräteZirkulation
        {
            get { return _festgelegteAnzahlGeräteZirkulation; }
            set
            {
                if (value != _festgelegteAnzahlGeräteZirkulation)
                {
                    _festgelegteAnzahlGeräteZirkulation = value;
                    OnPropertyChanged(nameof(FestgelegteAnzahlGeräteZirkulation));
                }
            }
        }

        [UserValueProperty]
        public Nullable<TemperaturDifferenz> TemperaturSpreizung
        {
            get { return _festgelegteTemperaturSpreizung; }
            set
            {
                if (_festgelegteTemperaturSpreizung == value)
                    return;

                _festgelegteTemperaturSpreizung = value;
                OnPropertyChanged(nameof(TemperaturSpreizung));
            }
        }

        /// <summary>
        /// Compares by reference, so assigning a new array with the same contents still raises the
        /// notification, while changing an element of the stored array raises none.
        /// </summary>
        public ZubehörLink[] ZubehörLinks
        {
            get { return this._zubehörLinks; }
            set
            {
                if (value == this._zubehörLinks)
                    return;

                this._zubehörLinks = value;
                OnPropertyChanged(nameof(ZubehörLinks));
            }
        }
    }
}
