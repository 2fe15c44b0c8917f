/*
 * Entity for one time interval of a demand profile, with its start and end times, a flow value, a
 * remark and its owning profile. Each setter stores the new value and calls OnPropertyChanged only
 * when the value differs from the old one, so bound views refresh without events for unchanged
 * assignments.
 */
namespace Talrovel.KTS.Database
{
    using System;
    using System.ComponentModel;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    /// <summary>
    /// ProfilId and the Bedarfsprofil navigation describe the same owning profile; the setters do
    /// not keep the two in step.
    /// </summary>
    public class TblBedarfsintervall : INotifyPropertyChanged
    {
        #region public MEMBEN
        /// <summary>
        /// Stays null until a subscriber attaches; OnPropertyChanged checks for that before
        /// raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private long _Id;
        public long Id
        {
            get { return _Id; }
            set
            {
                // Because the value is compared before it is assigned, setting the same Id twice
                // raises the event only once.
                if (value != _Id)
                {
                    _Id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        private long _ProfilId;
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

        private DateTime _UhrzeitVon;
        public DateTime UhrzeitVon
        {
            get { return _UhrzeitVon; }
            set
            {
                // DateTime inequality compares ticks only, so two values that differ only in Kind
                // count as equal and raise no event.
                if (value != _UhrzeitVon)
                {
                    _UhrzeitVon = value;
                    OnPropertyChanged("UhrzeitVon");
                }
            }
        }

        private DateTime _UhrzeitBis;
        public DateTime UhrzeitBis
        {
            get { return _UhrzeitBis; }
            set
            {
                if (value != _UhrzeitBis)
                {
                    _UhrzeitBis = value;
                    OnPropertyChanged("UhrzeitBis");
                }
            }
        }

        private double _Volumenstrom;
        public double Volumenstrom
        {
            get { return _Volumenstrom; }
            set
            {
                // Assigning NaN raises the event every time, because NaN never equals itself, not
                // even the stored NaN.
                if (value != _Volumenstrom)
                {
                    _Volumenstrom = value;
                    OnPropertyChanged("Volumenstrom");
                }
            }
        }

        private string _Bemerkung;

        public string Bemerkung
        {
            get { return _Bemerkung; }
            set
            {
                // String != compares contents, so an equal string from another instance raises no
                // event; a change between null and an empty string does raise one.
                if (value != _Bemerkung)
                {
                    _Bemerkung = value;
                    OnPropertyChanged("Bemerkung");
                }
            }
        }

        private TblBedarfsprofil _Bedarfsprofil;

        /// <summary>
        /// Virtual so that EF proxy types can override it, for example to load the profile lazily.
        /// </summary>
        public virtual TblBedarfsprofil Bedarfsprofil
        {
            get { return _Bedarfsprofil; }
            set
            {
                // Compared by reference: another instance with equal data still counts as a
                // change.
                if (value != _Bedarfsprofil)
                {
                    _Bedarfsprofil = value;
                    OnPropertyChanged("Bedarfsprofil");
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
