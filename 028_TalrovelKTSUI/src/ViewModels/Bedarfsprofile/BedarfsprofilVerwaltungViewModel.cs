/*
 * Lets the user browse, add and delete building types and their demand profiles, switching between
 * the reference repository and the special profile repository. ReferenzProfile picks which
 * read-only repository feeds GebäudeTypen. Choosing a type fills Bedarfsprofile and selects its
 * first entry. Adding runs a chain of dialogs: first the type name, then the CSV files, then one
 * editor per file. Each result is written through the writable repository into a folder under the
 * program data path. Adding and deleting both end in Refresh, which reloads both repositories and
 * rebuilds the lists so the view matches the files on disk.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.UI.Views.Controls.Bedarfsprofile;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.ViewModels;
using Microsoft.Win32;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
  public class BedarfsprofilVerwaltungViewModel : TalrovelDialogViewModel
  {
    private readonly IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> _bedarfsProfilRepository;
    private readonly IReadOnlyBedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> _sonderProfilRepository;
    private readonly IWriteAbleBedarfsProfilRepository _writeAbleBedarfsProfilRepository;
    private readonly MesswertImportfilter _nutzungsdatenImportfilter;
    /// <summary>
    /// Root folder for user profiles: they sit below it in KtsDaten\Profile\Bedarfsprofile or
    /// KtsDaten\Profile\Sonderprofile, in one subfolder per building type name.
    /// </summary>
    private readonly string _programDataPath;

    /// <summary>
    /// Appended after a newline to the description of every special profile that AddProfil creates.
    /// </summary>
    private const string HinweisTextSonderprofil =
      "Hinweis: Die Range der Bezugsgröße und der spezifische Bedarf sind nach Planer Vorgaben anzupassen.\n";

    public BedarfsprofilVerwaltungViewModel(
      IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> bedarfsProfilRepository,
      IReadOnlyBedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> sonderProfilRepository,
      IWriteAbleBedarfsProfilRepository writeAbleBedarfsProfilRepository,
      MesswertImportfilter nutzungsdatenImportfilter, string programDataPath)
    {
      _nutzungsdatenImportfilter = nutzungsdatenImportfilter;
      _programDataPath = programDataPath;
      _bedarfsProfilRepository = bedarfsProfilRepository;
      _sonderProfilRepository = sonderProfilRepository;
      _writeAbleBedarfsProfilRepository = writeAbleBedarfsProfilRepository;

      AddRecordCommand = new DelegateCommand(AddProfil);
      // Delete is offered only while a building type is selected, and DeleteProfil relies on this
      // when it reads SelectedGebäudeTyp.Name.
      DeleteRecordCommand = new DelegateCommand(DeleteProfil, () => SelectedGebäudeTyp != null);
      // _referenzProfile starts as true, so the view opens on the reference repository with its
      // first type and that type's first profile selected.
      SetProfileType();

    }

    #region Properties

    public ICommand AddRecordCommand { get; set; }

    /// <summary>
    /// Points at one of the two injected repositories, as chosen in SetProfileType, and every
    /// lookup of types and profiles in this class goes through it.
    /// </summary>
    public IReadOnlyBedarfsProfilRepository<GebäudeTyp, BedarfsProfil> BedarfsProfilRepository { get; private set; }
    public ObservableCollection<GebäudeTyp> GebäudeTypen { get; private set; }

    private GebäudeTyp _selectedGebäudeTyp;

    public GebäudeTyp SelectedGebäudeTyp
    {
      get { return _selectedGebäudeTyp; }
      set
      {
        if (_selectedGebäudeTyp != value)
        {
          _selectedGebäudeTyp = value;
          // Reloads the profiles of the new type from the current repository; a null type gives an
          // empty list instead of a repository call with null.
          Bedarfsprofile = new ObservableCollection<BedarfsProfil>(SelectedGebäudeTyp == null
            ? Array.Empty<BedarfsProfil>()
            : BedarfsProfilRepository.GetBedarfsProfile(SelectedGebäudeTyp));
          SelectedBedarfsprofil = Bedarfsprofile.FirstOrDefault();
          // An empty property name tells WPF bindings that every property may have changed, so the
          // lists and both selections are all read again.
          OnPropertyChanged(string.Empty);
        }
      }
    }

    public ObservableCollection<BedarfsProfil> Bedarfsprofile { get; private set; }

    public ICommand DeleteRecordCommand { get; set; }

    private bool _referenzProfile = true;

    public bool ReferenzProfile
    {
      get { return _referenzProfile; }
      set
      {
        if (_referenzProfile != value)
        {
          _referenzProfile = value;
          SetProfileType();

          OnPropertyChanged(string.Empty);
        }
      }
    }

    private void SetProfileType()
    {
      if (_referenzProfile)
      {
        BedarfsProfilRepository = _bedarfsProfilRepository;
      }
      else
      {
        BedarfsProfilRepository = _sonderProfilRepository;
      }
      GebäudeTypen = new ObservableCollection<GebäudeTyp>(BedarfsProfilRepository.GebäudeTypen);
      SelectedGebäudeTyp = GebäudeTypen.FirstOrDefault();

      // Rebuilt here as well because the SelectedGebäudeTyp setter does nothing when the first
      // type is the same object as the previous selection, which would keep the old profile list.
      Bedarfsprofile = new ObservableCollection<BedarfsProfil>(SelectedGebäudeTyp == null
            ? Array.Empty<BedarfsProfil>()
            : BedarfsProfilRepository.GetBedarfsProfile(SelectedGebäudeTyp));
      SelectedBedarfsprofil = Bedarfsprofile.FirstOrDefault();
    }

    public bool SonderProfile { get; set; }

    private BedarfsProfil _selectedBedarfsprofil;

    public BedarfsProfil SelectedBedarfsprofil
    {
      get { return _selectedBedarfsprofil; }
      set
      {
        // Compared by reference, so an equal but distinct profile object still counts as a change
        // and raises the event.
        if (!ReferenceEquals(_selectedBedarfsprofil, value))
        {
          _selectedBedarfsprofil = value;
          OnPropertyChanged("SelectedBedarfsprofil");
        }
      }
    }

    #endregion

    #region Methods

    private void AddProfil()
    {
      var editor = new GebäudeTypEditorDialogViewModel();

      var dialog = new GebäudeTypEditorDialog(editor);
      if (dialog.ShowDialog() ?? false)
      {
        GebäudeTyp result;
        if (ReferenzProfile)
        {
          // A new type gets zeros and an empty string for all other values; only the name and the
          // reference quantity label come from the dialog.
          result = new ReferenzGebäudeTyp(editor.Name, editor.BezugsgroesseBezeichnung, 0, 0, "", 0, 0);
        }
        else
        {
          result = new SonderGebäudeTyp(editor.Name, editor.BezugsgroesseBezeichnung, "");

        }

        // Built with the same rule as in DeleteProfil, which finds user-made types by this folder;
        // changing one path without the other breaks deletion.
        var gebäudetypPath = Path.Combine(_programDataPath, "KtsDaten\\Profile",
          ReferenzProfile ? "Bedarfsprofile" : "Sonderprofile", result.Name);

        if (!Directory.Exists(gebäudetypPath))
        {
          Directory.CreateDirectory(gebäudetypPath);
        }

        var gebäudeTypPath = Path.Combine(gebäudetypPath, "Gebäudetyp.geb");
        _writeAbleBedarfsProfilRepository.SaveGebäudeTypAsXml(result, gebäudeTypPath);

        // Several files may be chosen only for reference profiles, and each chosen file becomes
        // one profile of the new type.
        var dlg = new OpenFileDialog
        {
          Multiselect = ReferenzProfile, // Sonderprofil immer einzeln, sonst ist die Bezugsgröße der Importierte Nutzungsverlauf, andernfalls ist das vom Import unrealistisch
          Title = "Welche CSV Datei importieren?",
          Filter = "Messwerte|*.csv|Texdateien|*.txt|Alle Dateien|*.*"
        };

        // Open document 
        if (dlg.ShowDialog() == true)
        {
          foreach (var file in dlg.FileNames)
          {
            var viewmodelName = Path.GetFileNameWithoutExtension(file);
            var bedarfsintervalle = _nutzungsdatenImportfilter.ImportFile(file);

            BedarfsProfil profile;
            if (ReferenzProfile)
            {
              // This first profile only carries the imported intervals; its name and zero demand
              // values are replaced once the editor closes.
              profile = new ReferenzProfil(viewmodelName, viewmodelName, 0, bedarfsintervalle.ToArray(), 0,
                0);
            }
            else
            {
              profile = new SonderProfil(viewmodelName, viewmodelName, 0,
                bedarfsintervalle.ToArray());
            }

            var viewmodel = new GemessenesBedarfsprofilEditorViewModel
                            {
                              Name = viewmodelName,
                              Beschreibung = viewmodelName
                            };
            var editordialog = new GemessenesBedarfsprofilEditorDialog(viewmodel)
                               {
                                 ViewModel =
                                 {
                                   GebäudeTyp = result.Name,
                          IsReferenzProfil = result is ReferenzGebäudeTyp
                                 }
                               };
            // Cancelling one editor ends the loop: profiles already saved for earlier files stay,
            // later files are skipped, and Refresh still runs.
            if (editordialog.ShowDialog() != true)
              break;

            BedarfsProfil vmResult;
            if (ReferenzProfile)
            {
              vmResult = new ReferenzProfil(editordialog.ViewModel.Name, editordialog.ViewModel.Beschreibung,
                editordialog.ViewModel.BezugsgroesseWert, profile.Bedarfsintervalle, editordialog.ViewModel.TagesBedarfMinimum,
                editordialog.ViewModel.TagesBedarfMaximum);
            }
            else
            {
              vmResult = new SonderProfil(editordialog.ViewModel.Name,
                editordialog.ViewModel.Beschreibung + "\n" + HinweisTextSonderprofil, editordialog.ViewModel.BezugsgroesseWert,
                profile.Bedarfsintervalle);
            }

            // The profile file is named after the name edited in the dialog, not after the CSV
            // file, and is placed in the folder of the new type.
            var bedarfsprofilPath = Path.Combine(gebäudetypPath, editordialog.ViewModel.Name + ".bpf");
            _writeAbleBedarfsProfilRepository.SaveBedarfsProfilAsXml(vmResult, bedarfsprofilPath);
          }

          Refresh();
        }
      }
    }

    private void DeleteProfil()
    {
      var result = new MessageBox().Show($"Möchten Sie den Gebäduetyp '{SelectedGebäudeTyp.Name}' wirklich löschen?", "Frage", TalrovelMessageBoxButton.YesNo, TalrovelMessageBoxImage.Exclamation);

      if (result == TalrovelMessageBoxResult.Yes)
      {
        var gebäudetypPath = Path.Combine(_programDataPath, "KtsDaten\\Profile",
          ReferenzProfile ? "Bedarfsprofile" : "Sonderprofile", SelectedGebäudeTyp.Name);

        // Only types that have their own folder under the program data path can be removed; when
        // the folder is missing, the type is taken to be a shipped profile and only an error is
        // shown.
        if (Directory.Exists(gebäudetypPath))
        {
          Directory.Delete(gebäudetypPath, true);
        }
        else
        {
          new MessageBox().Show("Sie versuchen ein mitgeliefertes Profil zu löschen. Das ist nicht möglich.", "Fehler", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Error);
        }
        // Clearing the selection empties Bedarfsprofile; Refresh then selects the first remaining
        // type.
        SelectedGebäudeTyp = null;
        Refresh();
      }
    }

    private void Refresh()
    {
      // Both repositories are reloaded so that either list matches the files when the user later
      // switches between them.
      _bedarfsProfilRepository.Load();
      _sonderProfilRepository.Load();
      SetProfileType();
      OnPropertyChanged(string.Empty);
    }

    #endregion Methods
  }
}
