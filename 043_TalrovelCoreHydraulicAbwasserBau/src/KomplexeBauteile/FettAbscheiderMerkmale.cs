/*
 * Holds the user-entered sizing inputs for a grease separator: a measured flow, meals per day,
 * operating hours per day, three difficulty-factor ids and a kitchen-type id. Each property is
 * marked as a user value and backed by a private field. Its setter returns early when the new
 * value equals the stored one. Otherwise it stores the value and raises OnPropertyChanged, so
 * listeners hear only of real changes. The id fields start at the public default constants, so a
 * new instance already carries a selection for each factor and the kitchen type.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile
{
    [Serializable]
    public class FettAbscheiderMerkmale : BauteilMerkmale
    {
        
        public const string DefaultKüchenArtId = "keine";

        /// <summary>
        /// The three factor defaults are ids, not numbers, and the setters compare them as strings,
        /// so an id of "1.00" would count as a different selection than "1.0".
        /// </summary>
        public const string DefaultErschwernisFaktorDichteId = "1.0";
        public const string DefaultErschwernisFaktorTemperaturId = "1.0";
        public const string DefaultErschwernisFaktorReinigungId = "1.0";

        /// <summary>
        /// Null in these three fields means no value has been entered, and the setters store null
        /// like any other value.
        /// </summary>
        private Volumenstrom? _gemessenerQs;
        private int? _mahlzeitenProTag;
        private double? _betriebsstundenProTag;

        private string _erschwernisFaktorDichteFdId = DefaultErschwernisFaktorDichteId;
        private string _erschwernisFaktorTemperaturFtId = DefaultErschwernisFaktorTemperaturId;
        private string _erschwernisFaktorReinigungFrId = DefaultErschwernisFaktorReinigungId;
        private string _küchenArtId = DefaultKüchenArtId;

        [UserValueProperty]
        public Volumenstrom? GemessenerQs 
        { 
            get => _gemessenerQs; 
            set
            {
                // Null against null counts as equal and returns without notification, while null
                // against a value counts as a change.
                if (_gemessenerQs == value)
                    return;

                _gemessenerQs = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        ///  Menge an Mahlzeiten pro Tag
        /// </summary>
        [UserValueProperty]
        public int? MahlzeitenProTag
        {
            get => _mahlzeitenProTag;
            set
            {
                if (value == _mahlzeitenProTag)
                    return;

                _mahlzeitenProTag = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        ///  Anzahl der Betriebsstunden der Anlage pro Tag
        /// </summary>
        [UserValueProperty]
        public double? BetriebsstundenProTag
        {
            get => _betriebsstundenProTag;

            set
            {
                // Nullable.Equals uses double.Equals, so assigning NaN while NaN is stored counts
                // as no change, which a plain == test would not do.
                if (Nullable.Equals(value, _betriebsstundenProTag))
                    return;

                _betriebsstundenProTag = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        ///  ID des Dichte Erschwernisfaktors 
        /// </summary>
        [UserValueProperty]
        public string ErschwernisFaktorDichteFdId
        {
            get => _erschwernisFaktorDichteFdId;
            set
            {
                // This is an ordinal string comparison; null may be assigned and is reported as a
                // change unless null is already stored.
                if (value == _erschwernisFaktorDichteFdId)
                    return;

                _erschwernisFaktorDichteFdId = value;
                this.OnPropertyChanged();
            }
        }
        
        /// <summary>
        ///  ID des Temperatur Erschwernisfaktors 
        /// </summary>
        [UserValueProperty]
        public string ErschwernisFaktorTemperaturFtId
        {
            get => _erschwernisFaktorTemperaturFtId;
            set
            {
                if (value == _erschwernisFaktorTemperaturFtId)
                    return;

                _erschwernisFaktorTemperaturFtId = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        ///  ID des Reinigung Erschwernisfaktors 
        /// </summary>
        [UserValueProperty]
        public string ErschwernisFaktorReinigungFrId
        {
            get => _erschwernisFaktorReinigungFrId;
            set
            {
                if (value == _erschwernisFaktorReinigungFrId)
                    return;

                _erschwernisFaktorReinigungFrId = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        ///  Küchenart
        /// </summary>
        [UserValueProperty]
        public string KüchenArtId
        {
            get => _küchenArtId;
            set
            {
                if (value == _küchenArtId)
                    return;

                _küchenArtId = value;
                this.OnPropertyChanged();
            }
        }
    }
}
