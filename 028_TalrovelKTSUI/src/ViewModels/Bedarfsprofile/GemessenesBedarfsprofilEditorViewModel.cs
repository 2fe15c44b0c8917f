/*
 * Carries the values a user edits for one imported measured profile: name, description, reference
 * quantity value, and daily demand minimum and maximum. AddProfil fills Name, Beschreibung,
 * GebäudeTyp and IsReferenzProfil before showing the dialog. It reads the edited values back to
 * build the profile it saves. The checks on Name and BezugsgroesseWert reach the view through
 * IDataErrorInfo.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrovel.Ui.Wpf.Validation;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
  internal class GemessenesBedarfsprofilEditorViewModel : BedarfsprofilEditorViewModel, IDataErrorInfo
  {
    #region Properties

    private string _beschreibung;

    public string Beschreibung
    {
      get { return _beschreibung; }
      set
      {
        if (_beschreibung != value)
        {
          _beschreibung = value;
          OnPropertyChanged();
        }
      }
    }

    private double _bezugsgroesseWert;

    public double BezugsgroesseWert
    {
      get { return _bezugsgroesseWert; }
      set
      {
        // Changes of 0.001 or less are ignored: setting 2.0004 over 2.0 keeps 2.0 and raises no
        // event.
        if (Math.Abs(_bezugsgroesseWert - value) > 0.001)
        {
          _bezugsgroesseWert = value;
          OnPropertyChanged();
        }
      }
    }

    private string _name;

    public string Name
    {
      get { return _name; }
      set
      {
        if (_name != value)
        {
          _name = value;
          OnPropertyChanged();
        }
      }
    }

    private string _gebäudeTyp;

    public string GebäudeTyp
    {
      get { return _gebäudeTyp; }
      set
      {
        if (_gebäudeTyp != value)
        {
          _gebäudeTyp = value;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// Plain auto-property without change notification, so it must be set before the dialog binds
    /// to it.
    /// </summary>
    public bool IsReferenzProfil { get; set; }

    [Browsable(false)]
    string IDataErrorInfo.Error
    {
      get { throw new NotImplementedException(); }
    }

    private double _tagesBedarfMinimum;
    public double TagesBedarfMinimum
    {
      get { return _tagesBedarfMinimum; }
      set
      {
        // Compared exactly, unlike BezugsgroesseWert, so any difference at all stores the value
        // and raises the event.
        if (_tagesBedarfMinimum != value)
        {
          _tagesBedarfMinimum = value;
          OnPropertyChanged();
        }
      }
    }

    private double _tagesBedarfMaximum;
    public double TagesBedarfMaximum
    {
      get { return _tagesBedarfMaximum; }
      set
      {
        if (_tagesBedarfMaximum != value)
        {
          _tagesBedarfMaximum = value;
          OnPropertyChanged();
        }
      }
    }

    #endregion Properties

    #region Methods

    string IDataErrorInfo.this[string columnName]
    {
      get
      {
        switch (columnName)
        {
          case "BezugsgroesseWert":
            {
              // Zero and negative values fail; AddProfil uses this value only for special
              // profiles, but the check runs whatever IsReferenzProfil says.
              if (BezugsgroesseWert <= 0)
              {
                return "Geben sie eine Zahl größer 0 ein !";
              }
            }
            break;
          case "Name":
            {
              if (string.IsNullOrWhiteSpace(Name))
              {
                return "Der Name darf nicht leer sein !";
              }
            }
            break;
        }
        return null;
      }
    }

    #endregion Methods

  }
}
