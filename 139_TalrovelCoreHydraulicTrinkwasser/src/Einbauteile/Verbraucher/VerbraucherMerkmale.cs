using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    /// <summary>
    /// Basisklasse aller Merkmale von Verbrauchern.
    /// </summary>
    [Serializable]
    public abstract class VerbraucherMerkmale : BauteilMerkmale
    {
        private bool _istSpülrelevant;

        /// <summary>
        /// Entnahmeart
        /// </summary>
        [UserValueProperty]
        public virtual VerbraucherVariante VerbraucherVariante { get; set; }

        /// <summary>
        /// Gibt an, ob der Verbraucher spülrelevant ist.
        /// </summary>
        [UserValueProperty]
        public virtual bool IstSpülrelevant
        {
            get { return _istSpülrelevant; }
            set
            {
                // PropertyChanged is raised only on a real change, so setting the same value
                // causes no notification.
                if (_istSpülrelevant == value) return;
                _istSpülrelevant = value;
                OnPropertyChanged(nameof(IstSpülrelevant));
            }
        }

        /// <summary>
        /// Gibt an, mit welchem Bauteil der Verbraucher standardmäßig angebunden wird.
        /// </summary>
        [UserValueProperty]
        public virtual StandardAnbindeArt StandardAnbindeArt { get; set; }

        /// <summary>
        /// Gibt an, ob es sich bei dem Verbraucher um einen mit der 30-Sekunden-Regel behandelelten Verbraucher handelt.
        /// </summary>
        [UserValueProperty]
        public virtual bool Is30SekundenRegel { get; set; }

        /// <summary>
        /// Gibt den default Durchflussberäuchnungstyp des Verbrauchers an. 
        /// </summary>
        [UserValueProperty]
        public virtual DurchflussBerechnungsTyp DurchflussBerechnungsTypDefault { get; set; }

        /// <summary>
        /// Null means no override is set. GetDurchflussBerechnungsTyp then falls back to the
        /// default.
        /// </summary>
        private DurchflussBerechnungsTyp? _durchflussBerechnungsTyp;
        /// <summary>
        /// Gibt den Durchflussberäuchnungstyp der für diesen Verbraucher bestimmt werden soll an.
        /// Wird dieser nicht gesetzt, wird der <see cref="DurchflussBerechnungsTypDefault"/> verwendet.
        /// Der <see cref="DurchflussBerechnungsTyp"/> kann überschrieben werden, um einen anderen Typ als den <see cref="DurchflussBerechnungsTypDefault"/> zu verwenden.
        /// </summary>
        [UserValueProperty]
        public virtual DurchflussBerechnungsTyp? DurchflussBerechnungsTyp
        {
            get { return _durchflussBerechnungsTyp; }
            set
            {
                // Nullable comparison, so setting null twice is also ignored.
                if (_durchflussBerechnungsTyp == value)
                    return;

                _durchflussBerechnungsTyp = value;
                OnPropertyChanged(nameof(DurchflussBerechnungsTyp));
            }
        }

        /// <summary>
        /// Gibt den <see cref="DurchflussBerechnungsTyp"/> des Verbrauchers zurück.
        /// Entweder den eigenen <see cref="DurchflussBerechnungsTyp"/> oder den <see cref="DurchflussBerechnungsTypDefault"/>
        /// </summary>
        /// <returns><see cref="DurchflussBerechnungsTyp"/></returns>
        public virtual DurchflussBerechnungsTyp GetDurchflussBerechnungsTyp()
        {
            // The override wins. The default applies only while the override is null.
            return DurchflussBerechnungsTyp ?? DurchflussBerechnungsTypDefault;
        }

        private string _nutzungsartId;
        [UserValueProperty]
        public virtual string NutzungsartId
        {
            get { return _nutzungsartId; }
            set
            {
                if (_nutzungsartId == value) return;
                _nutzungsartId = value;
                OnPropertyChanged(nameof(NutzungsartId));
            }
        }

        private string _nutzungseinheitId;
        [UserValueProperty]
        public virtual string NutzungseinheitId
        {
            get { return _nutzungseinheitId; }
            set
            {
                if (_nutzungseinheitId == value)
                    return;

                _nutzungseinheitId = value;
                OnPropertyChanged(nameof(NutzungseinheitId));
            }
        }

        private AusstattungsMusterId _ausstattungsMusterId;
        [UserValueProperty]
        public virtual AusstattungsMusterId AusstattungsMusterId
        {
            get { return _ausstattungsMusterId; }
            set
            {
                // Equals is used because the ID is a reference type that may provide value
                // equality.
                if (Equals(_ausstattungsMusterId, value)) return;
                _ausstattungsMusterId = value;
                OnPropertyChanged(nameof(AusstattungsMusterId));
            }
        }

        private string _vorwandSystemId;
        [UserValueProperty]
        public virtual string VorwandSystemId
        {
            get { return _vorwandSystemId; }
            set
            {
                if (Equals(_vorwandSystemId, value)) return;
                _vorwandSystemId = value;
                OnPropertyChanged(nameof(VorwandSystemId));
            }
        }

        /// <summary>
        /// The ID types are written as plain strings. A missing pattern ID yields a null value, not
        /// a skipped entry.
        /// </summary>
        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            yield return new KeyValuePair<string, string>(nameof(VorwandSystemId), VorwandSystemId);
            yield return new KeyValuePair<string, string>(nameof(AusstattungsMusterId), AusstattungsMusterId?.Value);
        }

        /// <summary>
        /// Only these three variants can be given a water-saving class. UwlaClassUtils returns null
        /// for all others.
        /// </summary>
        public bool HatUwlaKlasse
        {
            get
            {
                return VerbraucherVariante == VerbraucherVariante.Dusche
                       || VerbraucherVariante == VerbraucherVariante.Küchenspüle
                       || VerbraucherVariante == VerbraucherVariante.Waschtisch;
            }
        }
    }
}
