/*
 * Backs a dialog that edits a Gebäude's Wohnungen and each Wohnung's Zapfstellen, and shows the
 * sum of the Wohnungen' BedarfsKennzahl values. SetGebäude attaches the building, subscribes to
 * its PropertyChanged and selects the last Wohnung; Dispose removes that handler, so it should run
 * when the dialog is done, or the Gebäude keeps referencing this view model. Each add or remove
 * command changes the collection, renumbers the running numbers from 1, moves the selection to the
 * last item and recomputes the sum. Selecting a Wohnung cascades to selecting its last Zapfstelle
 * and refreshing the label texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708.Bedarfskennzahl;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.ViewModels;
using Telerik.Windows.Data;

namespace Talrovel.Studio.KTS.ViewModels.Dialogs {
    public class BedarfsKennzahlErmittlungViewModel : DialogViewModel, IDisposable {

        private Wohnung selectedWohnung;
        private Zapfstelle selectedZapfstelle;
        /// <summary>
        /// Cached total written only by BerechneBedarfsKennzahl, so bindings see it through the
        /// property's change notification instead of summing on each read.
        /// </summary>
        private double summierteBedarfsKennZahl;

        /// <summary>
        /// The remove commands and the Zapfstelle add command get CanExecute predicates on the
        /// current selection; AddWohnungCommand gets none, and AddWohnung itself returns when no
        /// Gebäude is set.
        /// </summary>
        public BedarfsKennzahlErmittlungViewModel() {
            AddWohnungCommand = new RelayCommand(AddWohnung);
            RemoveWohnungCommand = new RelayCommand(RemoveWohnung, () => SelectedWohnung != null);
            AddZapfstelleCommand = new RelayCommand(AddZapfstelle, () => SelectedWohnung != null);
            RemoveZapfstelleCommand = new RelayCommand(RemoveZapfstelle, () => SelectedZapfstelle != null);
        }

        public ICommand AddWohnungCommand { get; set; }

        public ICommand RemoveWohnungCommand { get; set; }

        public ICommand AddZapfstelleCommand { get; set; }

        public ICommand RemoveZapfstelleCommand { get; set; }

        /// <summary>
        /// Changed only through SetGebäude, which keeps the PropertyChanged subscription in step
        /// with the current building.
        /// </summary>
        public Gebäude Gebäude { get; private set; }

        public IEnumerable<EnumMemberViewModel> Kurzbeschreibungen {
            get {
                return EnumDataSource.FromType<Kurzbeschreibung>();
            }
        }

        public IEnumerable<EnumMemberViewModel> RaumZahlen {
            get {
                return EnumDataSource.FromType<RaumZahl>();
            }
        }

        public Wohnung SelectedWohnung {
            get {
                return selectedWohnung;
            }
            set {
                selectedWohnung = value;
                NotifyPropertyChanged(nameof(SelectedWohnung));
                // Resets the Zapfstelle selection to this Wohnung's last one, or to null when the
                // Wohnung is null or has no Zapfstellen.
                MoveSelectionToLastZapfstelle();
                UpdateContextLabels();
            }
        }

        public Zapfstelle SelectedZapfstelle {
            get {
                return selectedZapfstelle;
            }
            set {
                selectedZapfstelle = value;
                NotifyPropertyChanged(nameof(SelectedZapfstelle));
            }
        }

        public double SummierteBedarfsKennZahl {
            get {
                return summierteBedarfsKennZahl;
            }
            set {
                summierteBedarfsKennZahl = value;
                NotifyPropertyChanged(nameof(SummierteBedarfsKennZahl));
            }
        }

        /// <summary>
        /// Title für die Zapfstellen Gruppenbox
        /// </summary>
        public string ZapfstellenGroupBoxText {
            get {
                return "".Uebersetze("@A Anstatt dieses Textes muss sollte richtiger Grouboxtext angezeigt werden. Es sollte immer zusammenpassen: Materialgruppe - Materialuntergruppen");
            }
        }

        /// <summary>
        /// Title für die Wohnungsgruppenbox
        /// </summary>
        public string WohnungenGroupBoxText {
            get {
                return "".Uebersetze("@A Anstatt dieses Textes muss sollte richtiger Grouboxtext angezeigt werden. Es sollte immer zusammenpassen: Materialgruppe - Materialuntergruppen");
            }
        }

        public string AddZapfstellenButtonText {
            get {
                return "".Uebersetze("@A ");
            }
        }

        public string AddWohnungButtonText {
            get {
                return "".Uebersetze("@A ");
            }
        }

        public string RemoveZapfstellenButtonText {
            get {
                return "".Uebersetze("@A ");
            }
        }

        public string RemoveWohnungButtonText {
            get {
                return "".Uebersetze("@A ");
            }
        }

        /// <summary>
        /// Unhooks the previous building before hooking the new one, so an old Gebäude no longer
        /// triggers recalculation; passing null leaves no selection and a sum of 0.
        /// </summary>
        public void SetGebäude(Gebäude gebäude) {
            if (Gebäude != null) {
                Gebäude.PropertyChanged -= Gebäude_PropertyChanged;
            }
            Gebäude = gebäude;
            if (Gebäude != null) {
                Gebäude.PropertyChanged += Gebäude_PropertyChanged;
            }
            NotifyPropertyChanged(nameof(Gebäude));
            MoveSelectionToLastWohnung();
            BerechneBedarfsKennzahl();
        }

        public void Dispose() {
            if (Gebäude != null) {
                Gebäude.PropertyChanged -= Gebäude_PropertyChanged;
            }
        }

        /// <summary>
        /// OK requires a building holding at least one Wohnung.
        /// </summary>
        protected override bool OkButtonCanExecute() {
            return Gebäude != null && Gebäude.Wohnungen.Any();
        }

        /// <summary>
        /// Any property change the Gebäude raises leads to a full recompute, whichever property it
        /// names.
        /// </summary>
        private void Gebäude_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            BerechneBedarfsKennzahl();
        }

        /// <summary>
        /// Adds BedarfsKennzahl over all Wohnungen, e.g. two Wohnungen with 1.5 and 2.0 give 3.5;
        /// no Gebäude or no Wohnungen gives 0.
        /// </summary>
        private void BerechneBedarfsKennzahl() {
            double summe = 0;
            if (Gebäude != null) {
                foreach (Wohnung wohnung in Gebäude.Wohnungen) {
                    summe += wohnung.BedarfsKennzahl;
                }
            }
            SummierteBedarfsKennZahl = summe;
        }

        private void AddWohnung() {
            if (Gebäude == null) {
                return;
            }
            // The new Wohnung is appended, so after renumbering it carries the highest number and
            // becomes the selection.
            Gebäude.Wohnungen.Add(new Wohnung());
            RenumberLfdWohnungsNr();
            MoveSelectionToLastWohnung();
            BerechneBedarfsKennzahl();
        }

        private void RemoveWohnung() {
            if (Gebäude == null || SelectedWohnung == null) {
                return;
            }
            // After removal the rest are renumbered 1..n again, e.g. removing the second of three
            // leaves numbers 1 and 2, and the selection jumps to the last Wohnung, not a
            // neighbour.
            Gebäude.Wohnungen.Remove(SelectedWohnung);
            RenumberLfdWohnungsNr();
            MoveSelectionToLastWohnung();
            BerechneBedarfsKennzahl();
        }

        private void AddZapfstelle() {
            if (SelectedWohnung == null) {
                return;
            }
            // Appended to the selected Wohnung only; it then gets the highest running number there
            // and becomes the selected Zapfstelle.
            SelectedWohnung.Zapfstellen.Add(new Zapfstelle());
            RenumberLfdZapfstellenNr();
            MoveSelectionToLastZapfstelle();
            BerechneBedarfsKennzahl();
        }

        private void RemoveZapfstelle() {
            if (SelectedWohnung == null || SelectedZapfstelle == null) {
                return;
            }
            SelectedWohnung.Zapfstellen.Remove(SelectedZapfstelle);
            RenumberLfdZapfstellenNr();
            MoveSelectionToLastZapfstelle();
            BerechneBedarfsKennzahl();
        }

        /// <summary>
        /// Needs a non-null Gebäude, which every caller checks beforehand; numbers follow
        /// collection order starting at 1.
        /// </summary>
        private void RenumberLfdWohnungsNr() {
            int lfdNr = 1;
            foreach (Wohnung wohnung in Gebäude.Wohnungen) {
                wohnung.LfdWohnungsNr = lfdNr++;
            }
        }

        /// <summary>
        /// Needs a non-null SelectedWohnung, which every caller checks beforehand; only that
        /// Wohnung's Zapfstellen are renumbered.
        /// </summary>
        private void RenumberLfdZapfstellenNr() {
            int lfdNr = 1;
            foreach (Zapfstelle zapfstelle in SelectedWohnung.Zapfstellen) {
                zapfstelle.LfdZapfstellenNr = lfdNr++;
            }
        }

        private void MoveSelectionToLastWohnung() {
            // Assigning through the property setter also moves the Zapfstelle selection and
            // refreshes the labels.
            SelectedWohnung = Gebäude != null ? Gebäude.Wohnungen.LastOrDefault() : null;
        }

        private void MoveSelectionToLastZapfstelle() {
            SelectedZapfstelle = SelectedWohnung != null ? SelectedWohnung.Zapfstellen.LastOrDefault() : null;
        }

        /// <summary>
        /// Raises notifications for all six label properties, so bound controls re-read their texts
        /// whenever the Wohnung selection changes.
        /// </summary>
        private void UpdateContextLabels() {
            NotifyPropertyChanged(nameof(ZapfstellenGroupBoxText));
            NotifyPropertyChanged(nameof(WohnungenGroupBoxText));
            NotifyPropertyChanged(nameof(AddZapfstellenButtonText));
            NotifyPropertyChanged(nameof(AddWohnungButtonText));
            NotifyPropertyChanged(nameof(RemoveZapfstellenButtonText));
            NotifyPropertyChanged(nameof(RemoveWohnungButtonText));
        }
    }
}
