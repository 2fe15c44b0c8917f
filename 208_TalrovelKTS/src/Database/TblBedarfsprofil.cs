/*
 * Entity for a demand profile: name, description, a reference quantity with its label, optional
 * daily litres per reference unit, an optional peak demand with its time, a file name, and the set
 * of its time intervals. The setters follow the same pattern as TblBedarfsintervall and raise
 * PropertyChanged only when the value changes. BedarfsprofileDatabase exposes both entity sets.
 */
namespace Talrovel.KTS.Database
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
public class TblBedarfsprofil : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The interval set starts empty, so intervals can be added to a new profile at once. The
        /// assignment goes through the setter, but no handler can be attached yet, so no event is
        /// observed.
        /// </summary>
        public TblBedarfsprofil()
        {
            this.Bedarfsintervalle = new HashSet<TblBedarfsintervall>();
        }

        #region Eigenschaften

        /// <summary>
        /// Backing fields for the column properties below; each one is written only by its setter.
        /// </summary>
        private long _ProfilId;
        private string _Name;
        private string _Beschreibung;
        private double _BezugsgroesseWert;
        private string _BezugsgroesseBezeichnung;
        /// <summary>
        /// Nullable columns: null means no value is stored, and the setters treat a change between
        /// null and a number as a change.
        /// </summary>
        private double? _LiterProBezugsgroesseUndTag;
        private double? _SpitzenbedarfWert;
        private DateTime? _SpitzenbedarfUhrzeit;
        private string _Dateiname;

        public long ProfilId
        {
            get { return _ProfilId; }
            set
            {
                if (value != _ProfilId)
                {
                    _ProfilId = value;
                    OnPropertyChanged("ProfilId");
                }
            }
        }

        public string Name
        {
            get { return _Name; }
            set
            {
                // String contents are compared, so assigning an equal string raises nothing.
                if (value != _Name)
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }


        public string Beschreibung
        {
            get { return _Beschreibung; }
            set
            {
                if (value != _Beschreibung)
                {
                    _Beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        /// <summary>
        /// A plain double, so unlike the nullable values below it always holds a number, zero by
        /// default.
        /// </summary>
        public double BezugsgroesseWert
        {
            get { return _BezugsgroesseWert; }
            set
            {
                if (value != _BezugsgroesseWert)
                {
                    _BezugsgroesseWert = value; 
                    OnPropertyChanged("BezugsgroesseWert");
                }
            }
        }

        public string BezugsgroesseBezeichnung
        {
            get { return _BezugsgroesseBezeichnung; }
            set
            {
                if (value != _BezugsgroesseBezeichnung)
                {
                    _BezugsgroesseBezeichnung = value;
                    OnPropertyChanged("BezugsgroesseBezeichnung");
                }
            }
        }

        public double? LiterProBezugsgroesseUndTag
        {
            get { return _LiterProBezugsgroesseUndTag; }
            set
            {
                // Lifted != on double?: null against null is equal, null against a number differs,
                // and two numbers compare by value. For example, 5.0 to null raises the event, and
                // null to null does not.
                if (value != _LiterProBezugsgroesseUndTag)
                {
                    _LiterProBezugsgroesseUndTag = value;
                    OnPropertyChanged("LiterProBezugsgroesseUndTag");
                }
            }
        }

        public double? SpitzenbedarfWert
        {
            get { return _SpitzenbedarfWert; }
            set
            {
                if (value != _SpitzenbedarfWert)
                {
                    _SpitzenbedarfWert = value;
                    OnPropertyChanged("SpitzenbedarfWert");
                }
            }
        }

        public DateTime? SpitzenbedarfUhrzeit
        {
            get { return _SpitzenbedarfUhrzeit; }
            set
            {
                // DateTime? compares the same way: a change from null to null is no change.
                if (value != _SpitzenbedarfUhrzeit)
                {
                    _SpitzenbedarfUhrzeit = value;
                    OnPropertyChanged("SpitzenbedarfUhrzeit");
                }
            }
        }

        public string Dateiname
        {
            get { return _Dateiname; }
            set
            {
                if (value != _Dateiname)
                {
                    _Dateiname = value;
                    OnPropertyChanged("Dateiname");
                }
            }
        }
        #endregion

        #region Navigationseigenschaft
        private ICollection<TblBedarfsintervall> _Bedarfsintervalle;
        /// <summary>
        /// Virtual for EF proxies; this property reports only the replacement of the whole
        /// collection.
        /// </summary>
        public virtual ICollection<TblBedarfsintervall> Bedarfsintervalle
        {
            get { return _Bedarfsintervalle; }
            set
            {
                // Reference comparison: adding or removing intervals inside the collection raises
                // no PropertyChanged; only assigning a different collection object does.
                if (value != _Bedarfsintervalle)
                {
                    _Bedarfsintervalle = value;
                    OnPropertyChanged("Bedarfsintervalle");
                }
            }
        }
        #endregion

        /// <summary>
        /// Ruft den Event PropertyChanged auf
        /// </summary>
        /// <param name="propertyName"> Name der Eigenschaft, deren Änderung den Aufruf verursacht hat</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Make a temporary copy of the event to avoid possibility of
            // a race condition if the last subscriber unsubscribes
            // immediately after the null check and before the event is raised.
            var eventHandler = PropertyChanged;

            // Event will be null if there are no subscribers
            if (eventHandler != null)
            {
                // Use the () operator to raise the event.
                eventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
