/*
 * Wraps one Bedarfsprofil for binding. Beschreibung and Name read and write through to the wrapped
 * object and raise PropertyChanged, while Entnahmen, EindeutigerName and
 * TechnischeKurzBeschreibung pass through read-only. The indexer hands each property name to a
 * PropertyValidator built on this instance, so the Required rule on Name reaches WPF through
 * IDataErrorInfo.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Talrovel.KTS.Bedarfsermittlung;
using Talrovel.KTS.Contracts.Options;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.Ui.Wpf.Validation;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
  public class BedarfsprofilViewModel : INotifyPropertyChanged, IDataErrorInfo
  {
    public BedarfsprofilViewModel(Bedarfsprofil bedarfsprofil)
    {
      Bedarfsprofil = bedarfsprofil;
      PropertyValidator = new PropertyValidator(this);
    }

    #region Properties

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Held by reference, so edits made here change the profile object itself, and
    /// GraphischerBedarfsprofilEditorViewModel reads that same object for its chart data.
    /// </summary>
    public Bedarfsprofil Bedarfsprofil { get; }

    public string Beschreibung
    {
      get { return Bedarfsprofil.Beschreibung; }
      set
      {
        if (Bedarfsprofil.Beschreibung != value)
        {
          Bedarfsprofil.Beschreibung = value;
          OnPropertyChanged("Beschreibung");
        }
      }
    }

    public virtual string EindeutigerName
    {
      get { return Bedarfsprofil.EindeutigerName; }
    }

    public ObservableCollection<Entnahme> Entnahmen => Bedarfsprofil.Entnahmen;

    [Browsable(false)]
    public string Error
    {
      get { throw new NotImplementedException(); }
    }

    [Required(ErrorMessage = "Bitte geben Sie eine Bezeichnung für das BedarfsprofilViewModel an.")]
    public string Name
    {
      get { return Bedarfsprofil.Name; }
      set
      {
        // Unlike Beschreibung, Name raises PropertyChanged even when the new value equals the old
        // one.
        Bedarfsprofil.Name = value;
        OnPropertyChanged("Name");
      }
    }

    [XmlIgnore]
    public PropertyValidator PropertyValidator { get; private set; }

    public string TechnischeKurzBeschreibung => Bedarfsprofil.TechnischeKurzBeschreibung;

    #endregion Properties

    #region Methods

    /// <summary>
    /// Virtual so that derived view models can add to or replace the checks made for each property.
    /// </summary>
    public virtual string this[string columnName]
    {
      get { return PropertyValidator.Validate(columnName); }
    }

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion Methods
  }
}
