/*
 * View models for the dialogs that edit and manage demand profiles (Bedarfsprofile). The base
 * editor holds a profile and raises ProfilGesetzt through OnProfilGesetzt. Each derived editor
 * declares its own Bedarfsprofil with `new`, typed to its profile kind: a DIN 4708 adapter, a
 * NormiertesBedarfsprofil or a TblBedarfsprofil row. Because these hide the base property rather
 * than override it, code holding a base-typed reference reads and writes different storage than
 * code holding the derived type. The normiert and gemessen editors expose flat wrapper properties
 * that forward to their profile for binding and validation. The management view model carries the
 * profile list, the current selection and the add, delete and edit commands.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Input;
using System.Xml.Serialization;
using Talrovel.KTS.Database;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.ViewModels;
using Validator = Talrovel.Util.Validation.Validator;

#endregion

namespace Talrovel.Studio.KTS.ViewModels.Bedarfsprofile
{
    /// <summary>
    /// Base for the profile editor dialogs; derived classes hide Bedarfsprofil with a more specific
    /// type, so a value set through this class is not seen through theirs.
    /// </summary>
    public class BedarfsprofilEditorViewModel : DialogViewModel
    {
        public Bedarfsprofil Bedarfsprofil { get; set; }
        public event EventHandler ProfilGesetzt;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnProfilGesetzt()
        {
            // The null-conditional call lets the event be raised with no subscribers attached;
            // listeners always receive EventArgs.Empty.
            ProfilGesetzt?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BedarfsprofilNachDin4708EditorViewModel : BedarfsprofilEditorViewModel
    {
        private ICommand _bedarfsKennzahlErmittlung;

        public ICommand BedarfsKennzahlErmittlungCommand
        {
            get
            {
	            // The command is created on the first get and cached in the field. If the setter
	            // assigns null, the next get builds a fresh DelegateCommand.
	            return _bedarfsKennzahlErmittlung ??
	                   (_bedarfsKennzahlErmittlung = new DelegateCommand(
		                   param => BedarfsKennzahlErmittlung()));
            }
            set { _bedarfsKennzahlErmittlung = value; }
        }

        /// <summary>
        /// Hides the base property; setting this one leaves
        /// BedarfsprofilEditorViewModel.Bedarfsprofil untouched, and the reverse holds too.
        /// </summary>
        public new BedarfsprofilNachDin4708Adapter Bedarfsprofil { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BedarfsKennzahlErmittlung()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool OkButtonCanExecute()
        {
            return true;
        }
    }

    /// <summary>
    /// Backs the profile management dialog: the view binds to the table rows in Bedarfsprofile,
    /// tracks the chosen row in SelectedBedarfsprofil and invokes the three command properties.
    /// </summary>
    public class BedarfsprofilVerwaltungViewModel : DialogViewModel, IDisposable
    {
        public ObservableCollection<TblBedarfsprofil> Bedarfsprofile { get; set; }
        public TblBedarfsprofil SelectedBedarfsprofil { get; set; }
        public ICommand AddRecordCommand { get; set; }
        public ICommand DeleteRecordCommand { get; set; }
        public ICommand EditRecordCommand { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteProfil()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddProfil()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EditProfil()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveChanges()
        {
        }

        public void Dispose()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanDeleteProfil()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanEditProfil()
        {
            return true;
        }
    }

    public class NormiertesBedarfsprofilEditorViewModel : BedarfsprofilEditorViewModel
    {
        /// <summary>
        /// Hides the base property with the normiert profile type; all wrapper properties below
        /// read and write through this one, not the base property.
        /// </summary>
        public new NormiertesBedarfsprofil Bedarfsprofil { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NormiertesBedarfsprofilEditorViewModelProfilGesetzt(object sender, EventArgs e)
        {
        }

        public double BezugsgrößeWertOriginal { get; set; }
        public double SpezifischerBedarfOriginal { get; set; }
        public string BezugsgrößeBezeichnungOriginal { get; set; }
        public string NameOriginal { get; set; }
        public string BeschreibungOriginal { get; set; }

        [Required(ErrorMessage = "Bitte passen Sie den spezifischen Bedarf an Ihre Anlage an")]
        public double? SpezifischerBedarf
        {
            // When no profile is set the getter returns an empty nullable, so the Required rule
            // reports the field as missing.
            get { return Bedarfsprofil != null ? Bedarfsprofil.SpezifischerBedarf : new double?(); }
            set
            {
                // Debug.Assert is active only in debug builds. In a release build a missing
                // profile surfaces as a NullReferenceException on the next line.
                Debug.Assert(Bedarfsprofil != null, "Bedarfsprofil != null");
                // A cleared field is stored as 0, so once a profile is set the getter reads back 0
                // rather than null. For example, entering nothing writes 0 and the Required rule
                // then sees a value.
                Bedarfsprofil.SpezifischerBedarf = value != null ? value.Value : 0;
            }
        }


        [Required(ErrorMessage = "Bitte passen Sie den Wert für die Bezugsgröße an Ihre Anlage an.")]
        public double? BezugsgrößeWert
        {
            get { return Bedarfsprofil != null ? Bedarfsprofil.BezugsgrößeWert : new double?(); }
            set
            {
                Debug.Assert(Bedarfsprofil != null, "Bedarfsprofil != null");
                // Same conversion as SpezifischerBedarf: null becomes 0 on the profile.
                Bedarfsprofil.BezugsgrößeWert = value != null ? value.Value : 0;
            }
        }

        [Required(ErrorMessage = "Bitte passen Sie die Bezeichnung der Bezugsgröße an Ihre Anlage an.")]
        public string BezugsgrößeBezeichnung
        {
            get { return Bedarfsprofil != null ? Bedarfsprofil.BezugsgrößeBezeichnung : null; }
            set
            {
                Debug.Assert(Bedarfsprofil != null, "Bedarfsprofil != null");
                // Unlike the numeric wrappers, a null string is passed through unchanged, so
                // Required can still flag it later.
                Bedarfsprofil.BezugsgrößeBezeichnung = value;
            }
        }

        [Required(ErrorMessage = "Bitte passen Sie den Namen des Bedarfprofils an Ihre Anlage an.")]
        public string Name
        {
            get { return Bedarfsprofil != null ? Bedarfsprofil.Name : null; }
            set
            {
                Debug.Assert(Bedarfsprofil != null, "Bedarfsprofil != null");
                Bedarfsprofil.Name = value;
            }
        }

        public string Beschreibung
        {
            get { return Bedarfsprofil != null ? Bedarfsprofil.Beschreibung : null; }
            set
            {
                Debug.Assert(Bedarfsprofil != null, "Bedarfsprofil != null");
                Bedarfsprofil.Beschreibung = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool OkButtonCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Kept out of both XML and data-contract serialization of the view model.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public Validator Validator { get; set; }

        /// <summary>
        /// Reports no error for any column while Validator is unset. Otherwise the column name is
        /// handed to the validator, and its result is the message shown by the binding.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                if (Validator != null)
                {
                    return Validator.Validate(columnName);
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Editor for measured profiles stored as TblBedarfsprofil rows. Its wrappers skip writes when
    /// no row is set instead of asserting.
    /// </summary>
    public class GemessenesBedarfsprofilEditorViewModel : BedarfsprofilEditorViewModel, System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// The bedarfsprofil.
        /// </summary>
        private TblBedarfsprofil _bedarfsprofil;

        /// <summary>
        /// Gets or sets the bedarfsprofil.
        /// </summary>
        /// <value>The bedarfsprofil.</value>
        public new TblBedarfsprofil Bedarfsprofil
        {
            get { return _bedarfsprofil; }
            set
            {
                _bedarfsprofil = value;
                // Notifies bindings after the row is replaced, so views bound to Bedarfsprofil
                // pick up the new row.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return Bedarfsprofil != null ? Bedarfsprofil.Name : null;
            }
            set
            {
                // With no row assigned, the value is silently dropped and the getter keeps
                // returning null.
                if(Bedarfsprofil != null)
                Bedarfsprofil.Name = value;
            }
        }


        /// <summary>
        /// Gets or sets the bezugsgroesse bezeichnung.
        /// </summary>
        /// <value>The bezugsgroesse bezeichnung.</value>
        public string BezugsgroesseBezeichnung
        {
            get
            {
                return Bedarfsprofil != null ? Bedarfsprofil.BezugsgroesseBezeichnung : null;
            }
            set
            {
                if(Bedarfsprofil != null)
                Bedarfsprofil.BezugsgroesseBezeichnung = value;
            }
        }

        /// <summary>
        /// Gets or sets the bezugsgroesse wert.
        /// </summary>
        /// <value>The bezugsgroesse wert.</value>
        public double BezugsgroesseWert
        {
            get
            {
                // Reads as 0 when no row is set, since this wrapper is a non-nullable double.
                return Bedarfsprofil != null ? Bedarfsprofil.BezugsgroesseWert : 0;
            }
            set
            {
                if(Bedarfsprofil != null)
                Bedarfsprofil.BezugsgroesseWert = value;
                }
            }

        public string Beschreibung
        {
            get
            {
                return Bedarfsprofil != null ? Bedarfsprofil.Beschreibung : null;
            }
            set
            {
                if(Bedarfsprofil != null)
                Bedarfsprofil.Beschreibung = value;
                }
            }


        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        [System.ComponentModel.Browsable(false)]
        string System.ComponentModel.IDataErrorInfo.Error
        {
            // Because this is an explicit interface implementation, only callers going through
            // IDataErrorInfo see it, and they get null, which means no object-level error.
            get
            {
                return null;
            }
        }


        /// <summary>
        /// Returns the validation message, if there is any. If no error message was generated, returns null.
        /// </summary>
        /// <returns>Null if the data can be validated, otherwise returns an error message</returns>
        /// <param name="columnName"/>
        string  System.ComponentModel.IDataErrorInfo.this[string columnName]
        {
            // Returns null for every column, so binding validation through IDataErrorInfo never
            // marks a field of this editor as invalid.
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool OkButtonCanExecute()
        {
            return true;
        }
    }
}
