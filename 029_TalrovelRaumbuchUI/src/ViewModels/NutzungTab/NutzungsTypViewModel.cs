/*
 * Edits one usage profile (Nutzung) shown in a grid-based screen. Each setter writes its value
 * into the wrapped model at once and then raises a change notification, so the model always
 * matches the screen. Usage hours are kept as two TimeSpans and stored as one combined object, and
 * weekdays are seven flags mirrored into the model's weekday list. Interruptions are wrapped in
 * NutzungsunterbrechungsViewModel rows that call back here on every edit. The Telerik grid's
 * adding, end-edit, deleting and deleted events reach the public methods, and changing the usage
 * type renames an entry whose name still follows the old default.
 */
using Talrovel.Raumbuch.Modell.Anforderungen;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Talrovel.Raumbuch.UI.ViewModels.NutzungTab
{
    public class NutzungsTypViewModel : RaumanforderungViewModel<Nutzung>
    {
        /// <summary>
        /// Name factory handed in by the owning tab; it is called with a pattern holding {0}, a
        /// start number and the default name.
        /// </summary>
        private readonly Func<string, int, string, string> _createUniqueRaumanforderungName;
        /// <summary>
        /// These backing fields are filled from the model in the constructor without going through
        /// the setters, so building the view model neither writes to the model nor raises
        /// notifications.
        /// </summary>
        private Nutzungsart _selectedNutzungsart;
        private TimeSpan _nutzungszeitStart;
        private TimeSpan _nutzungszeitEnde;
        private bool _istMontagNutzungstag;
        private bool _istDienstagNutzungstag;
        private bool _istMittwochNutzungstag;
        private bool _istDonnerstagNutzungstag;
        private bool _istFreitagNutzungstag;
        private bool _istSamstagNutzungstag;
        private bool _istSonntagNutzungstag;

        public Nutzung Nutzung => Raumanforderung;

        public IEnumerable<Nutzungsart> VerfügbareNutzungsarten => Modell.Anforderungen.Nutzungsart.VerfügbareNutzungsarten;

        public Nutzungsart SelectedNutzungsart
        {
            get => _selectedNutzungsart;
            set
            {
                if (Equals(value, _selectedNutzungsart))
                    return;
                // Checked before the field changes, because GetCurrentDefaultName reads
                // SelectedNutzungsart; checking afterwards would compare the name with the new
                // type's name. A blank name counts as default so that it gets filled.
                var nameMitstarteterDefaultname = string.IsNullOrWhiteSpace(Name) || StartsWithDefaultName();
                _selectedNutzungsart = value;
                // A null type clears the id in the model.
                Nutzung.NutzungsartId = value?.NutzungsartId;
                OnPropertyChanged(false, nameof(SelectedNutzungsart));
                // A name the user wrote freely is kept. Example: with the name 'Labor 2' and an
                // old type named 'Labor', switching to a type named 'Büro' requests a name from
                // the pattern 'Büro {0}' starting at 1.
                if (!nameMitstarteterDefaultname)
                    return;
                var defaultName = GetCurrentDefaultName();
                // Null only when the new type is null; the name then stays as it was.
                if (defaultName != null)
                    Name = _createUniqueRaumanforderungName($"{defaultName} {{0}}", 1, defaultName);
            }
        }

        public TimeSpan NutzungszeitStart
        {
            get => _nutzungszeitStart;
            set
            {
                if (Equals(value, _nutzungszeitStart)) return;
                // Only the start changes here; the model gets a new Nutzungszeit that combines it
                // with the current end.
                _nutzungszeitStart = value;
                UpdateNutzungszeitInModel();
                OnPropertyChanged(false, nameof(NutzungszeitStart));
            }
        }

        private void UpdateNutzungszeitInModel()
        {
            // Replaces the model's Nutzungszeit with a new object instead of changing it. Only the
            // Hours and Minutes components are kept, so seconds are dropped, and a TimeSpan of one
            // day and two hours is stored as 02:00.
            Nutzung.Nutzungszeit = new Modell.Anforderungen.Nutzungszeit(NutzungszeitStart.Hours, NutzungszeitStart.Minutes, NutzungszeitEnde.Hours, NutzungszeitEnde.Minutes);
        }

        public TimeSpan NutzungszeitEnde
        {
            get => _nutzungszeitEnde;
            set
            {
                if (Equals(value, _nutzungszeitEnde)) return;
                _nutzungszeitEnde = value;
                UpdateNutzungszeitInModel();
                OnPropertyChanged(false, nameof(NutzungszeitEnde));
            }
        }

        /// <summary>
        /// The seven weekday flags share one pattern: skip an unchanged value, mirror the flag into
        /// Nutzung.Wochentage, then notify.
        /// </summary>
        public bool IstMontagNutzungstag
        {
            get => _istMontagNutzungstag;
            set
            {
                if (value == _istMontagNutzungstag) return;
                _istMontagNutzungstag = value;
                UpdateWochentagInModel(value, Wochentag.Montag);
                OnPropertyChanged(false, nameof(IstMontagNutzungstag));
            }
        }

        public bool IstDienstagNutzungstag
        {
            get => _istDienstagNutzungstag;
            set
            {
                if (value == _istDienstagNutzungstag) return;
                _istDienstagNutzungstag = value;
                UpdateWochentagInModel(value, Wochentag.Dienstag);
                OnPropertyChanged(false, nameof(IstDienstagNutzungstag));
            }
        }

        public bool IstMittwochNutzungstag
        {
            get => _istMittwochNutzungstag;
            set
            {
                if (value == _istMittwochNutzungstag) return;
                _istMittwochNutzungstag = value;
                UpdateWochentagInModel(value, Wochentag.Mittwoch);
                OnPropertyChanged(false, nameof(IstMittwochNutzungstag));
            }
        }

        public bool IstDonnerstagNutzungstag
        {
            get => _istDonnerstagNutzungstag;
            set
            {
                if (value == _istDonnerstagNutzungstag) return;
                _istDonnerstagNutzungstag = value;
                UpdateWochentagInModel(value, Wochentag.Donnerstag);
                OnPropertyChanged(false, nameof(IstDonnerstagNutzungstag));
            }
        }

        public bool IstFreitagNutzungstag
        {
            get => _istFreitagNutzungstag;
            set
            {
                if (value == _istFreitagNutzungstag) return;
                _istFreitagNutzungstag = value;
                UpdateWochentagInModel(value, Wochentag.Freitag);
                OnPropertyChanged(false, nameof(IstFreitagNutzungstag));
            }
        }

        public bool IstSamstagNutzungstag
        {
            get => _istSamstagNutzungstag;
            set
            {
                if (value == _istSamstagNutzungstag) return;
                _istSamstagNutzungstag = value;
                UpdateWochentagInModel(value, Wochentag.Samstag);
                OnPropertyChanged(false, nameof(IstSamstagNutzungstag));
            }
        }

        public bool IstSonntagNutzungstag
        {
            get => _istSonntagNutzungstag;
            set
            {
                if (value == _istSonntagNutzungstag) return;
                _istSonntagNutzungstag = value;
                UpdateWochentagInModel(value, Wochentag.Sonntag);
                OnPropertyChanged(false, nameof(IstSonntagNutzungstag));
            }
        }

        private void UpdateWochentagInModel(bool value, Wochentag wochentag)
        {
            // The Contains checks keep each weekday in the list at most once and make removing an
            // absent day a no-op.
            if (value && !Nutzung.Wochentage.Contains(wochentag))
                Nutzung.Wochentage.Add(wochentag);
            else if (!value && Nutzung.Wochentage.Contains(wochentag))
                Nutzung.Wochentage.Remove(wochentag);
        }

        /// <summary>
        /// Built once in the constructor. Its order may differ from the model list, because edits
        /// find the model entry by IndexOf rather than by position.
        /// </summary>
        public List<NutzungsunterbrechungsViewModel> Nutzungsunterbrechungen { get; }

        /// <summary>
        /// Read-only flags derived from the expected interruption interval stored in the model.
        /// </summary>
        public bool IsDaily => Nutzung.ErwarteteNutzungsunterbrechung.ExpectedInterval ==
                               ErwarteteNutzungsunterbrechung.Intervall.Täglich;

        public bool IsEveryThreeDays => Nutzung.ErwarteteNutzungsunterbrechung.ExpectedInterval ==
                                        ErwarteteNutzungsunterbrechung.Intervall.DreiTäglich;

        public bool IsWeekly => Nutzung.ErwarteteNutzungsunterbrechung.ExpectedInterval ==
                                ErwarteteNutzungsunterbrechung.Intervall.Wöchentlich;

        public NutzungsTypViewModel(Nutzung nutzung,
            Action<object, string> onNutzungsTypPropertyChanged,
            Func<string, int, string, string> createUniqueRaumanforderungName)
            : base(nutzung, onNutzungsTypPropertyChanged)
        {
            _createUniqueRaumanforderungName = createUniqueRaumanforderungName;
            // Stays null when no available type has the model's NutzungsartId.
            _selectedNutzungsart = VerfügbareNutzungsarten.FirstOrDefault(na => na.NutzungsartId == nutzung.NutzungsartId);
            // The model holds hours and minutes only, so seconds are set to zero.
            _nutzungszeitStart = new TimeSpan(nutzung.Nutzungszeit.StartHour, nutzung.Nutzungszeit.StartMinute, 0);
            _nutzungszeitEnde = new TimeSpan(nutzung.Nutzungszeit.EndHour, nutzung.Nutzungszeit.EndMinute, 0);
            _istMontagNutzungstag = nutzung.Wochentage.Contains(Wochentag.Montag);
            _istDienstagNutzungstag = nutzung.Wochentage.Contains(Wochentag.Dienstag);
            _istMittwochNutzungstag = nutzung.Wochentage.Contains(Wochentag.Mittwoch);
            _istDonnerstagNutzungstag = nutzung.Wochentage.Contains(Wochentag.Donnerstag);
            _istFreitagNutzungstag = nutzung.Wochentage.Contains(Wochentag.Freitag);
            _istSamstagNutzungstag = nutzung.Wochentage.Contains(Wochentag.Samstag);
            _istSonntagNutzungstag = nutzung.Wochentage.Contains(Wochentag.Sonntag);
            // Each row gets OnNutzungsunterbrechungChanged as its callback, so grid edits reach
            // this class; rows are sorted by start date, then by name.
            var nutzungsunterbrechungsViewModels = nutzung.Nutzungsunterbrechungen
                .Select(nu => new NutzungsunterbrechungsViewModel(nu, OnNutzungsunterbrechungChanged))
                .OrderBy(nu => nu.StartDate)
                .ThenBy(nu => nu.Name)
                .ToArray();
            Nutzungsunterbrechungen = nutzungsunterbrechungsViewModels.ToList();
        }

        /// <summary>
        /// Runs on every Name, StartDate or EndDate change of a row. It builds a new model
        /// interruption from the row's name and the day and month of its dates, so the year is
        /// dropped. It then swaps that object into the model list at the old one's position and
        /// points the row at it. Example: a row set to run from 3 March to 10 March yields
        /// Nutzungsunterbrechung(name, 3, 3, 10, 3).
        /// </summary>
        private void OnNutzungsunterbrechungChanged(NutzungsunterbrechungsViewModel viewModel, string propertyName)
        {
            var neueNutzungsunterbrechung = new Modell.Anforderungen.Nutzungsunterbrechung(viewModel.Name,
                    viewModel.StartDate.Day, viewModel.StartDate.Month, viewModel.EndDate.Day, viewModel.EndDate.Month);
            
            Modell.Anforderungen.Nutzungsunterbrechung alteNutzungsunterbrechung = viewModel.Nutzungsunterbrechung;
            var listIndex = Nutzung.Nutzungsunterbrechungen.IndexOf(alteNutzungsunterbrechung);
            // A row still being inserted is not in the model list yet (index -1). It only receives
            // the new object, and EndedEditingOfNewNutzungsunterbrechnung adds it later.
            if (listIndex >= 0)
            {
                Nutzung.Nutzungsunterbrechungen.RemoveAt(listIndex);
                Nutzung.Nutzungsunterbrechungen.Insert(listIndex, neueNutzungsunterbrechung);
            }

            viewModel.Nutzungsunterbrechung = neueNutzungsunterbrechung;

            // Notifies only when the model list really changed, so edits to an uncommitted row
            // raise nothing.
            if (listIndex >= 0)
                OnRaumanforderungPropertyChanged(this, nameof(Modell.Anforderungen.Nutzungsunterbrechung));
        }

        /// <summary>
        /// Called when the grid starts a new row. It supplies a row view model for an interruption
        /// covering the whole current month, which is not yet part of the model.
        /// </summary>
        public void AddingNewNutzungsunterbrechnung(GridViewAddingNewEventArgs args)
        {
            string name = GetNameFürNeueNutzungsunterbrechung();
            var jetzt = DateTime.Now;
            var tageImMonat = 31;
            // December keeps the default of 31, because Month + 1 would be 13 and the DateTime
            // constructor would throw. In other months, the first day of the next month minus one
            // day gives the last day; in April that is 30.
            if (jetzt.Month < 12)
            {
                var monatEnde = new DateTime(jetzt.Year, jetzt.Month + 1, 1);
                tageImMonat = (monatEnde.AddDays(-1)).Day;
            }

            var neueNutzungsunterbrechung =
                new Modell.Anforderungen.Nutzungsunterbrechung(name, 1, jetzt.Month, tageImMonat, jetzt.Month);
            var newObject = new NutzungsunterbrechungsViewModel(neueNutzungsunterbrechung, OnNutzungsunterbrechungChanged);
            args.NewObject = newObject;
        }

        /// <summary>
        /// Tries 'Unterbrechung 1', 'Unterbrechung 2' and so on, and returns the first name that no
        /// row's model name matches, ignoring case under the current culture. With rows named
        /// 'Unterbrechung 1' and 'unterbrechung 2' it returns 'Unterbrechung 3'.
        /// </summary>
        private string GetNameFürNeueNutzungsunterbrechung()
        {
            int nummer = 1;
            while (true)
            {
                string name = $"Unterbrechung {nummer}";
                if (Nutzungsunterbrechungen.All(vm => string.Compare(vm.Nutzungsunterbrechung.Name, name, StringComparison.CurrentCultureIgnoreCase) != 0))
                    return name;
                nummer++;
            }
        }

        /// <summary>
        /// Commits a new row once the user finishes it. A cancelled edit leaves the model
        /// untouched. Edits of existing rows need nothing here, because their changes already
        /// reached the model through OnNutzungsunterbrechungChanged.
        /// </summary>
        public void EndedEditingOfNewNutzungsunterbrechnung(GridViewRowEditEndedEventArgs args)
        {
            if (args.EditAction == GridViewEditAction.Cancel)
                return;
            if (args.EditOperationType == GridViewEditOperationType.Insert)
            {
                var viewModel = (NutzungsunterbrechungsViewModel) args.NewData;
                // Adds the row's current object, which edits made during the insert may already
                // have replaced.
                Nutzung.Nutzungsunterbrechungen.Add(viewModel.Nutzungsunterbrechung);
                OnRaumanforderungPropertyChanged(this, nameof(Modell.Anforderungen.Nutzungsunterbrechung));
            }
        }

        /// <summary>
        /// Runs before the grid deletes. The dialog defaults to No, and any answer other than Yes
        /// cancels the deletion.
        /// </summary>
        public void DeletingNutzungsunterbrechnung(GridViewDeletingEventArgs args)
        {
            if (MessageBox.Show("Ausgewählte Nutzungsunterbrechung löschen?", "Nutzungsunterbrechung löschen", MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No)
                != MessageBoxResult.Yes)
                args.Cancel = true;
        }

        /// <summary>
        /// Runs after the grid has deleted rows: it takes the first deleted row and removes that
        /// row's model object from the usage. With no deleted items, nothing happens.
        /// </summary>
        public void DeleteNutzungsunterbrechnung(GridViewDeletedEventArgs args)
        {
            var viewModel = args.Items.Cast<NutzungsunterbrechungsViewModel>().FirstOrDefault();
            if (viewModel is null)
                return;
            Nutzung.Nutzungsunterbrechungen.Remove(viewModel.Nutzungsunterbrechung);
            OnRaumanforderungPropertyChanged(this, nameof(Modell.Anforderungen.Nutzungsunterbrechung));
        }

        /// <summary>
        /// Returns false when no type is selected. The test is a plain prefix test, so 'Büro 3' and
        /// 'Bürofläche' both count as starting with 'Büro'.
        /// </summary>
        private bool StartsWithDefaultName()
        {
            var defaultName = GetCurrentDefaultName();
            if (defaultName != null && Name.StartsWith(defaultName))
                return true;
            return false;
        }

        /// <summary>
        /// The default name is the selected type's Name, or null when no type is selected.
        /// </summary>
        private string GetCurrentDefaultName()
        {
            if(SelectedNutzungsart == null)
                return null;
            return SelectedNutzungsart.Name;
        }
    }
}
