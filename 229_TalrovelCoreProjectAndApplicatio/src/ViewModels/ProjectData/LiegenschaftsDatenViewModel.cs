/*
 * Tree-editor page for the project's Liegenschaft; it edits Land, Postleitzahl, Ort and
 * GeoPosition directly on the shared ProjektDeckblatt. Changing Land or Postleitzahl starts two
 * background lookups through the geo info service. One lookup fills Ort; the other computes a
 * default geo position from the country and postal code. The default is held in memory only:
 * GeoPosition shows it when the model stores none, and the reset command copies it into the model.
 * An unknown country or a failed service call yields null for Ort and an empty default.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.GeoInfo;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData
{
    [TreeViewEditorItem(typeof(Resources), nameof(Resources.TreeViewEditorItem_Projektdaten),
        nameof(Resources.TreeViewEditorItem_Liegenschaft), nameof(Resources.TreeViewEditorItem_Liegenschaftsdatenbearbeiten), 2)]
    internal class LiegenschaftsDatenViewModel : ProjektDatenContainerViewModel
    {
        /// <summary>
        /// Starts as editable. The setter raises change notification on every assignment, even when
        /// the value is unchanged.
        /// </summary>
        private bool _canEditPostleitzahl = true;
        /// <summary>
        /// Holds the default from the last lookup that still matched the current Land and
        /// Postleitzahl. It stays empty until such a lookup completes, and it is empty when the
        /// country is unknown or the lookup fails.
        /// </summary>
        private string _defaultGeoPosition = string.Empty;

        public LiegenschaftsDatenViewModel()
        {
            // The reset command overwrites any user-entered position with the current default.
            ResetUserValueCommand = new DelegateCommand(ResetGeoPosition);
        }

        private void ResetGeoPosition()
        {
            GeoPosition = _defaultGeoPosition;
        }

        public ProjektDeckblatt Model => ProjektDaten;

        public bool CanEditPostleitzahl
        {
            get => _canEditPostleitzahl;
            set
            {
                _canEditPostleitzahl = value;
                OnPropertyChanged(nameof(CanEditPostleitzahl));
            }
        }

        /// <summary>
        /// False while no default is known; otherwise true whenever the stored model value differs
        /// from the default.
        /// </summary>
        public bool IsUserDefinedGeoPosition =>
            !string.IsNullOrEmpty(_defaultGeoPosition) && Model.Liegenschaft.GeoPosition != _defaultGeoPosition;

        [Required]
        [MinLength(1, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ProjektDeckblatt_Pflichtfeld))]
        public string Land
        {
            get => Model.Liegenschaft.Land;
            set
            {
                if (value == Model.Liegenschaft.Land)
                    return;

                if (Model.Liegenschaft.Land == null)
                {
                    _land = AvailableLänder.FirstOrDefault();
                }

                // The model is written before the lookups start because the geo-position task
                // reads Land at the time it runs. Both lookups use the new country together with
                // the current Postleitzahl.
                Model.Liegenschaft.Land = value;
                OnPropertyChanged(nameof(Land));

                UpdateDefaultGeoPositionAsync(true);

                UpdateOrtAsync(Model.Liegenschaft.Land, Postleitzahl);

                // A non-blank country that is not yet in the list is added, so the list can
                // display the current value.
                if (!string.IsNullOrWhiteSpace(Model.Liegenschaft.Land) && !AvailableLänder.Contains(Model.Liegenschaft.Land))
                {
                    AvailableLänder.Add(Model.Liegenschaft.Land);
                }
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<string> _availableCountryNames;
        public System.Collections.ObjectModel.ObservableCollection<string> AvailableLänder
        {
            get
            {
                // Built once, on first access, from the converter's country names. Countries added
                // later by the Land setter stay in this instance's list.
                if (_availableCountryNames == null)
                {
                    _availableCountryNames = new System.Collections.ObjectModel.ObservableCollection<string>(CountryCodeKonverter.GetAvailableCountryNames());
                }
                return _availableCountryNames;
            }
        }

        [Required]
        [MinLength(1, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ProjektDeckblatt_Pflichtfeld))]
        public string Postleitzahl
        {
            get => Model.Liegenschaft.Postleitzahl;
            set
            {
                // The value is trimmed before the comparison, so "12345 " equals a stored "12345"
                // and raises nothing. A null value throws here.
                var postLeitZahl = value.Trim();
                if (Model.Liegenschaft.Postleitzahl == postLeitZahl)
                    return;

                Model.Liegenschaft.Postleitzahl = postLeitZahl;
                OnPropertyChanged(nameof(Postleitzahl));

                UpdateOrtAsync(Land, postLeitZahl);

                UpdateDefaultGeoPositionAsync(true);
            }
        }

        /// <summary>
        /// Incremented for each Ort lookup. If lookup 1 for "1000" finishes after lookup 2 for
        /// "2000", its captured 1 no longer equals the counter's 2, so its result is dropped.
        /// </summary>
        private int _ortLookupVersion;

        private void UpdateOrtAsync(string land, string plz)
        {
            // The lookup runs on a pool thread; Ort is assigned from there when it completes, unless
            // a newer lookup has started, and null when the country is unknown or the service fails.
            var version = System.Threading.Interlocked.Increment(ref _ortLookupVersion);
            var task = new System.Threading.Tasks.Task(async () =>
            {
                var ort = await TryGetOrtAsync(land, plz);
                if (version == System.Threading.Volatile.Read(ref _ortLookupVersion))
                    Ort = ort;
            });

            task.Start();
        }

        [Required]
        [MinLength(1, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ProjektDeckblatt_Pflichtfeld))]
        public string Ort
        {
            get => Model.Liegenschaft.Ort;
            set
            {
                if (Model.Liegenschaft.Ort == value)
                    return;

                Model.Liegenschaft.Ort = value;
                OnPropertyChanged(nameof(Ort));
            }
        }

        protected override void OnProjektDatenChanged()
        {
            // A newly assigned project keeps its stored position. Passing false only refreshes the
            // default and notifies, so the getter's fallback can show the new default.
            UpdateDefaultGeoPositionAsync(false);
        }

        /// <summary>
        /// The default is read from the current Land and Postleitzahl when the task runs, not from
        /// the values at the time of the call. A result for values changed since is dropped.
        /// </summary>
        private void UpdateDefaultGeoPositionAsync(bool resetGeoPosition)
        {
            var task = new System.Threading.Tasks.Task(async () =>
            {
                var land = Land;
                var plz = Postleitzahl;
                var geoPosition = await GetDefaultGeoPositionAsync(land, plz);
                if (land != Land || plz != Postleitzahl)
                    return;
                _defaultGeoPosition = geoPosition;
                // resetGeoPosition is true after the user changes Land or Postleitzahl, so a
                // stored position is replaced by the new default. With false, listeners are only
                // told that GeoPosition may now display differently.
                if (resetGeoPosition)
                {
                    ResetGeoPosition();
                }
                else
                {
                    OnPropertyChanged(nameof(GeoPosition));
                }
            });

            task.Start();
        }

        public string GeoPosition
        {
            // Falls back to the in-memory default when the model has no value.
            get => Model.Liegenschaft.GeoPosition?? _defaultGeoPosition;
            set
            {
                // Empty input is stored as null, so clearing the field shows the default again.
                // Resetting while the default is empty clears the stored value the same way.
                if (value == string.Empty)
                    value = null;

                if (Model.Liegenschaft.GeoPosition == value)
                    return;

                Model.Liegenschaft.GeoPosition = value;
                OnPropertyChanged(nameof(GeoPosition));
                // IsUserDefinedGeoPosition depends on the stored value, so it is notified together
                // with GeoPosition.
                OnPropertyChanged(nameof(IsUserDefinedGeoPosition));
            }
        }

        private static async System.Threading.Tasks.Task<string> GetDefaultGeoPositionAsync(string land, string plz)
        {
            try
            {
                var countryCode = CountryCodeKonverter.TryGetCountryCode(land);
                // An invalid country code skips the service call and yields an empty default.
                var res = countryCode != CountryCode.Invalid ? await TryGetGeoPositionFromPlzAsync(countryCode, plz) : "";
                return res;
            }
            catch (System.Exception)
            {
                return "";
            }
        }

        private static async System.Threading.Tasks.Task<string> TryGetGeoPositionFromPlzAsync(CountryCode countryCode, string plz)
        {
            try
            {
                var geoPositionResult = await GeoInfoService.Singleton.TryGetNearestGeoPositionFromPlzAsync(countryCode, plz);
                // A null result from the service becomes an empty string, the same as the failure
                // case.
                return geoPositionResult?.ToString() ?? "";
            }
            catch (System.Exception)
            {
                return "";
            }
        }

        public double GridWidth
        {
            get => _gridWidth;
            set
            {
                _gridWidth = value;
                // Notifies on every set without comparing against the old value.
                OnPropertyChanged("GridWidth");
            }
        }

        public override string this[string columnName]
        {
            get
            {
                string message;
                // Only a stored value is checked. When the parser returns null for it, the
                // parser's message is shown; every other column and case goes to
                // PropertyValidator.
                if (columnName == nameof(GeoPosition) && Model.Liegenschaft.GeoPosition != null && GeoCoordinateParser.TryParse(Model.Liegenschaft.GeoPosition, out message) == null)
                    return "Geo-Koordinaten fehlerhaft: " + message;
                return PropertyValidator.Validate(columnName);
            }
        }
        private double _gridWidth;

        public ICommand ResetUserValueCommand { get; }
        private string _land;
    }



}
