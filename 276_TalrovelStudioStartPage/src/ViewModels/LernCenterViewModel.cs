/*
 * Picks the address shown for the learning center. It starts with the offline info page and
 * replaces it with the online location whenever that location is given and the connection checker
 * reports it reachable. CalculateUrlAndLocationFlag does this at construction and again each time
 * ActivateOnlineLernCenter runs, then notifies both the URL and its display string so the view
 * reloads.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Talrovel.Common.Internet;
using Talrovel.Studio.Engine.Annotations;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Studio.StartPage.ViewModels
{
    public class LernCenterViewModel : INotifyPropertyChanged
    {
        #region interfaces

        /// <summary>
        /// Supplies both candidate addresses. Both are read again on every recalculation, so values
        /// that change between calls take effect on the next one.
        /// </summary>
        public interface IUriProvider
        {
            #region properties
            Uri OnlineLernCenterLocation { get; }
            Uri OfflineInfoPageLocation { get; }
            #endregion
        }

        #endregion

        #region fields

        private readonly IConnectionChecker _connectionChecker;
        private readonly IUriProvider _uriProvider;

        #endregion

        #region constructors

        public LernCenterViewModel(IUriProvider uriProvider, IConnectionChecker connectionChecker)
        {
            _uriProvider = uriProvider;
            _connectionChecker = connectionChecker;
            ActivateOnlineLernCenter = new DelegateCommand(() => { CalculateUrlAndLocationFlag(); });
            CalculateUrlAndLocationFlag();
        }

        #endregion

        #region properties

        // URl zum Lerncenter, egal ob online oder offline
        public Uri LernCenterUrl { get; private set; }

        // Adresse des LernCenters für die Anzeige in grauer Schrift
        public string LernCenterAddress
        {
            // Requires LernCenterUrl to be set. With a null offline page and no reachable online
            // address, it is null here.
            get { return LernCenterUrl.AbsoluteUri; }
        }

        // Kommando zum Aufrufen der Webseite, welche z.B. beim ersten Mal noch durch den Benutzer über einen Link im Hinweistext aktiviert werden muss
        public ICommand ActivateOnlineLernCenter { get; private set; }

        #endregion

        #region event-handlers

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region methods

        /// <summary>
        /// Returns false for a null or unreachable address and leaves LernCenterUrl unchanged. Only
        /// a reachable address is stored, and only that case returns true.
        /// </summary>
        private bool SetLernCenterUri(Uri lernCenterUri)
        {
            if (lernCenterUri == null)
                return false;

            if (_connectionChecker.IsAvailable(lernCenterUri) == false)
                return false;
           
            LernCenterUrl = lernCenterUri;
            return true;
        }

        #endregion

        #region event-emitters

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public void CalculateUrlAndLocationFlag()
        {
            // Starting from the offline page means a failed online check falls back to it.
            LernCenterUrl = _uriProvider.OfflineInfoPageLocation;

            var OnlineLernCenter = _uriProvider.OnlineLernCenterLocation;

            var success = SetLernCenterUri(OnlineLernCenter);

            // Both notifications are raised even when nothing changed, because the auto-property
            // setter of LernCenterUrl raises none itself.
            OnPropertyChanged(nameof(LernCenterUrl));
            OnPropertyChanged(nameof(LernCenterAddress));
        }
    }
}
