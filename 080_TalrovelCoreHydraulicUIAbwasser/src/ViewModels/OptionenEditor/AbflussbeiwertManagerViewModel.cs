/*
 * Lists the runoff coefficients of one kind, roof or open area, and lets the user create, edit,
 * rename and delete them through an editor dialog. The shared repository collection holds both
 * kinds, while AvailableAbflussbeiwerte holds only the filtered kind for binding; every change is
 * applied to both so they stay in step. Deletion first asks AbflusskennzahlDeleteHandler whether
 * any drainage object still names the id, refuses if so, and afterwards clears leftover
 * references. Each successful change sets IsModified, which nothing here resets.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
	using Talrovel.Common.Domaintypes;
	using Talrovel.Common.UiServices.ViewModels;
	using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
	using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
	using Talrovel.Ui.Wpf.Commands;
	using Talrovel.Ui.Wpf.Dialogs.MessageBox;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Windows.Input;

	public class AbflussbeiwertManagerViewModel : INotifyPropertyChanged
	{
		private readonly IDialogViewer<AbflussbeiwertEditorViewModel> _abflussbeiwertDialogViewer;
		/// <summary>
		/// Chooses which kind this manager shows: true for open-area coefficients, false for roof
		/// coefficients; it also fixes the kind of new entries and the group box header.
		/// </summary>
		private readonly bool _istFreiflächenAuswahl;
		private readonly AbflusskennzahlDeleteHandler _abflusskennzahlDeleteHandler;
		/// <summary>
		/// The same collection object the caller passed in, holding both kinds, so removals and
		/// additions here change the caller's collection too.
		/// </summary>
		private readonly ICollection<AbflussbeiwertViewModel> _abflussbeiwertRepository;
		private AbflussbeiwertViewModel _selectedAbflussbeiwert;
		private bool _isModified;

		public AbflussbeiwertManagerViewModel(
			IDialogViewer<AbflussbeiwertEditorViewModel> abflussbeiwertDialogViewer,
			GetAlleBauteileFunc getAlleBauteileFunc,
			bool istFreiflächenAuswahl,
			ICollection<AbflussbeiwertViewModel> abflussbeiwertRepository,
			string selectedAbflussbeiwertId)
		{
			_abflussbeiwertDialogViewer = abflussbeiwertDialogViewer;
			_istFreiflächenAuswahl = istFreiflächenAuswahl;
			_abflusskennzahlDeleteHandler = new AbflusskennzahlDeleteHandler(getAlleBauteileFunc);
			EditiereAbflussbeiwertCommand = new DelegateCommand(EditAbflussbeiwert);
			ErstelleNeuenAbflussbeiwertCommand = new DelegateCommand(CreateNeuenAbflussbeiwert);
			LöscheAbflussbeiwertCommand = new DelegateCommand(DeleteAbflussbeiwert);
			RenameAbflussbeiwertCommand = new DelegateCommand(RenameAbflussbeiwert);

			_abflussbeiwertRepository = abflussbeiwertRepository;
			// Keeps only entries whose IstFreiflächenAbflussbeiwert equals _istFreiflächenAuswahl.
			var aktiverAbflussbeiwertenSatz = abflussbeiwertRepository
				.Where(item => (_istFreiflächenAuswahl && item.IstFreiflächenAbflussbeiwert) || 
				               (!_istFreiflächenAuswahl && !item.IstFreiflächenAbflussbeiwert));
			AvailableAbflussbeiwerte = new ObservableCollection<AbflussbeiwertViewModel>(aktiverAbflussbeiwertenSatz);
			// Selects the entry with the requested id, else the first one, else null on an empty
			// list, which leaves CanEditRename and CanDelete false.
			SelectedAbflussbeiwert = AvailableAbflussbeiwerte.FirstOrDefault(aai => aai.AbflussbeiwertId == selectedAbflussbeiwertId)
			                         ?? AvailableAbflussbeiwerte.FirstOrDefault();
		}

		public string GroupboxHeader =>
			_istFreiflächenAuswahl ? 
				Resources.RegenwasserOptEditorPanelCtrl_StandardFreiflächenAbflussbeiwert :
				Resources.RegenwasserOptEditorPanelCtrl_StandardDachflächenAbflussbeiwert;

		public ObservableCollection<AbflussbeiwertViewModel> AvailableAbflussbeiwerte { get; }

		public AbflussbeiwertViewModel SelectedAbflussbeiwert
		{
			get
			{
				return _selectedAbflussbeiwert;
			}
			set
			{
				_selectedAbflussbeiwert = value;
				// CanEditRename and CanDelete are derived from the selection, so both are
				// announced with every change of it.
				OnPropertyChanged(nameof(SelectedAbflussbeiwert));
				OnPropertyChanged(nameof(CanEditRename));
				OnPropertyChanged(nameof(CanDelete));
			}
		}

		public ICommand ErstelleNeuenAbflussbeiwertCommand { get; set; }
		public ICommand LöscheAbflussbeiwertCommand { get; set; }
		public ICommand EditiereAbflussbeiwertCommand { get; set; }
		public ICommand RenameAbflussbeiwertCommand { get; set; }
		/// <summary>
		/// Standard coefficients and an empty selection can be neither edited, renamed nor deleted.
		/// </summary>
		public bool CanEditRename => SelectedAbflussbeiwert != null && !SelectedAbflussbeiwert.IstStandardAbflussbeiwert;
		public bool CanDelete => CanEditRename;

		private void DeleteAbflussbeiwert()
		{
			// A coefficient still assigned to a drainage object is not removed; the message shows
			// its id and the method ends.
			if (_abflusskennzahlDeleteHandler.IsAbflusskennzahlReferenced(SelectedAbflussbeiwert.AbflussbeiwertId))
			{
				new MessageBox().Show(string.Format(Resources.Abflusskennzahl_kann_nicht_gelöscht_werden, SelectedAbflussbeiwert.AbflussbeiwertId), null, TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Information, TalrovelMessageBoxResult.Yes, null);
				return;
			}

			if (new MessageBox().Show(
				string.Format(Resources.Abflusskennzahl_löschen_bestätigen, SelectedAbflussbeiwert.AbflussbeiwertName),
				Resources.MessageBox_Titel_Hinweis,
				TalrovelMessageBoxButton.OKCancel,
				TalrovelMessageBoxImage.Information,
				TalrovelMessageBoxResult.Yes,
				null) == TalrovelMessageBoxResult.OK)
			{
				var abflussbeiwertZuLoeschen = SelectedAbflussbeiwert;
				var indexZuLoeschen = AvailableAbflussbeiwerte.IndexOf(abflussbeiwertZuLoeschen);
				// Moves the selection to the next entry, or to the previous one for the last
				// entry, before the item leaves the list. Example: in [A, B, C] deleting B picks
				// C, deleting C picks B.
				var naechsterWertIndex = (indexZuLoeschen < AvailableAbflussbeiwerte.Count - 1) ? indexZuLoeschen + 1 : indexZuLoeschen - 1;
				SelectedAbflussbeiwert = naechsterWertIndex >= 0 ? AvailableAbflussbeiwerte[naechsterWertIndex] : null;

				_abflussbeiwertRepository.Remove(abflussbeiwertZuLoeschen);
				AvailableAbflussbeiwerte.Remove(abflussbeiwertZuLoeschen);
				// After removal the old index points at the former successor; past the end, the
				// new last entry is taken. Example: deleting B from [A, B, C] leaves [A, C] and
				// index 1 selects C; deleting C leaves [A, B] and index 2 falls back to B.
				SelectedAbflussbeiwert = (indexZuLoeschen < AvailableAbflussbeiwerte.Count)
					? AvailableAbflussbeiwerte[indexZuLoeschen]
					: AvailableAbflussbeiwerte.LastOrDefault();
				IsModified = true;

				// Clears FestgelegteAbflusskennzahlId on any drainage object that still carries
				// the removed id.
				_abflusskennzahlDeleteHandler.OnAbflusskennzahlDeleted(abflussbeiwertZuLoeschen.AbflussbeiwertId);
			}
		}

		private void CreateNeuenAbflussbeiwert()
		{
			// The editor works on a fresh entry; the id of the new coefficient is taken from the
			// name entered in the dialog, not from this one.
			var viewModel = new AbflussbeiwertEditorViewModel(_abflussbeiwertRepository, new AbflussbeiwertViewModel("<dummy-id>"), _istFreiflächenAuswahl, AbflussBeiwertEditorMode.New);
			if (_abflussbeiwertDialogViewer.ShowDialog(viewModel))
			{
				// A name that already exists as an id in the shared repository, of either kind, is
				// rejected and nothing is added.
				if (_abflussbeiwertRepository.Where(abflussbeiwert => abflussbeiwert.AbflussbeiwertId == viewModel.AbflussbeiwertName).Any())
				{
					new MessageBox().Show(string.Format(Resources.Abflusskennzahl_Name_existiert, viewModel.AbflussbeiwertName), null, TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Information, TalrovelMessageBoxResult.Yes, null);
					return;
				}

				// Id and name both receive the entered name; user-created entries are never
				// standard, so they stay editable and deletable.
				var newAbflussbeiwert = new AbflussbeiwertViewModel(viewModel.AbflussbeiwertName)
				{
					AbflussbeiwertName = viewModel.AbflussbeiwertName,
					SpitzenAbflussbeiwertCs = new Verhältnis(viewModel.SpitzenAbflussbeiwertCs),
					MittlererAbflussbeiwertCm = new Verhältnis(viewModel.MittlererAbflussbeiwertCm),
					IstStandardAbflussbeiwert = false,
					IstFreiflächenAbflussbeiwert = _istFreiflächenAuswahl,
					HauptGruppenId = viewModel.BeiwertHauptGruppe.Id,
				};
				_abflussbeiwertRepository.Add(newAbflussbeiwert);
				AvailableAbflussbeiwerte.Add(newAbflussbeiwert);
				SelectedAbflussbeiwert = newAbflussbeiwert;
				IsModified = true;
			}
		}

		private void RenameAbflussbeiwert()
		{
			var viewmodel = new AbflussbeiwertEditorViewModel(_abflussbeiwertRepository, SelectedAbflussbeiwert, _istFreiflächenAuswahl, AbflussBeiwertEditorMode.Rename);
			var result = _abflussbeiwertDialogViewer.ShowDialog(viewmodel);

			if (!result) { return; }

			// The new name is read from the dialog viewer's ViewModel and becomes the new id.
			var newName = _abflussbeiwertDialogViewer.ViewModel.AbflussbeiwertName;
			RefreshSelectedItem(newName);
			IsModified = true;
		}

		/// <summary>
		/// Replaces the selected entry in both collections with a clone under the given id, whose
		/// name is set to the same value, and selects it. The replacement is appended, so the entry
		/// moves to the end of AvailableAbflussbeiwerte.
		/// </summary>
		private void RefreshSelectedItem(string abflussbeiwertId)
		{
			var alterAbflussbeiwert = SelectedAbflussbeiwert;
			var neuerAbflussbeiwert = alterAbflussbeiwert.Clone(abflussbeiwertId);
			neuerAbflussbeiwert.AbflussbeiwertName = abflussbeiwertId;

			_abflussbeiwertRepository.Remove(alterAbflussbeiwert);
			_abflussbeiwertRepository.Add(neuerAbflussbeiwert);
			AvailableAbflussbeiwerte.Remove(alterAbflussbeiwert);
			AvailableAbflussbeiwerte.Add(neuerAbflussbeiwert);
			SelectedAbflussbeiwert = neuerAbflussbeiwert;
		}

		private void EditAbflussbeiwert()
		{
			var viewmodel = new AbflussbeiwertEditorViewModel(_abflussbeiwertRepository, SelectedAbflussbeiwert, _istFreiflächenAuswahl, AbflussBeiwertEditorMode.Edit);
			var result = _abflussbeiwertDialogViewer.ShowDialog(viewmodel);

			if (result)
			{
				// The values are written onto the selected entry first, and RefreshSelectedItem
				// then swaps it for a clone under its unchanged id.
				SelectedAbflussbeiwert.SpitzenAbflussbeiwertCs = new Verhältnis(viewmodel.SpitzenAbflussbeiwertCs);
				SelectedAbflussbeiwert.MittlererAbflussbeiwertCm = new Verhältnis(viewmodel.MittlererAbflussbeiwertCm);
				SelectedAbflussbeiwert.HauptGruppenId = viewmodel.BeiwertHauptGruppe.Id;
				RefreshSelectedItem(SelectedAbflussbeiwert.AbflussbeiwertId);
				IsModified = true;
			}
		}

		/// <summary>
		/// Raises PropertyChanged only when the value actually changes.
		/// </summary>
		public bool IsModified
		{
			get { return _isModified; }
			set
			{
				if (value == _isModified) { return; }
				_isModified = value;
				OnPropertyChanged(nameof(IsModified));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>
	/// Finds drainage objects whose FestgelegteAbflusskennzahlId equals a given coefficient id,
	/// calling the GetAlleBauteileFunc anew on each query so the check sees the current component
	/// list.
	/// </summary>
	internal class AbflusskennzahlDeleteHandler
	{
		private readonly GetAlleBauteileFunc _getAlleBauteileFunc;

		public AbflusskennzahlDeleteHandler(GetAlleBauteileFunc getAlleBauteileFunc)
		{
			_getAlleBauteileFunc = getAlleBauteileFunc;
		}

		public bool IsAbflusskennzahlReferenced(string abflusskennzahlId)
		{
			var entwässerungsObjekte = GetEntwässerungsObjekteMitAbflusskennzahl(abflusskennzahlId);
			return entwässerungsObjekte.Any();
		}

		/// <summary>
		/// Sets the assigned id to null on every drainage object that carries the given id; with no
		/// matches nothing changes.
		/// </summary>
		public void OnAbflusskennzahlDeleted(string abflusskennzahlId)
		{
			var entwässerungsObjekte = GetEntwässerungsObjekteMitAbflusskennzahl(abflusskennzahlId);

			foreach (var bauteil in entwässerungsObjekte)
			{
				// Übergebene Abflusskennzahl-Id löschen 
				bauteil.Merkmale.FestgelegteAbflusskennzahlId = null;
			}
		}

		private IEnumerable<EntwässerungsObjekt> GetEntwässerungsObjekteMitAbflusskennzahl(string abflusskennzahlId)
		{
			// ToArray wird benötigt, sonst meckert der Enumerator, sobald die F_Abflusskennzahl bearbeitet wird
			var alleBauteile = _getAlleBauteileFunc.Invoke();
			var entwässerungsObjekte = alleBauteile
				.OfType<EntwässerungsObjekt>()
				.ToArray();
			// The matches are copied into an array as well, so OnAbflusskennzahlDeleted can set
			// the very property that is filtered on while it iterates.
			var alleBauteileAusHauptGruppe = entwässerungsObjekte
				.Where(bauteil => bauteil.Merkmale.FestgelegteAbflusskennzahlId == abflusskennzahlId)
				.ToArray();
			return alleBauteileAusHauptGruppe;
		}
	}
}
