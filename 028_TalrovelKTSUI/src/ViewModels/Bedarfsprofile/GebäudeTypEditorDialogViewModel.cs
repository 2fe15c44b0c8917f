/*
 * Holds the name and the reference quantity label that a user enters for a new building type;
 * AddProfil reads both after the dialog is confirmed, and each raises PropertyChanged only when
 * its value differs.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Talrovel.Ui.Wpf.Validation;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
  public class GebäudeTypEditorDialogViewModel : TalrovelDialogViewModel, IDataErrorInfo
  {


    #region Properties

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

    private string _bezugsgroesseBezeichnung;

    public string BezugsgroesseBezeichnung
    {
      get { return _bezugsgroesseBezeichnung; }
      set
      {
        if (_bezugsgroesseBezeichnung != value)
        {
          _bezugsgroesseBezeichnung = value;
          OnPropertyChanged();
        }
      }
    }

    #endregion Properties

    [Browsable(false)]
    string IDataErrorInfo.Error
    {
      get { throw new NotImplementedException(); }
    }

    /// <summary>
    /// Only BezugsgroesseBezeichnung is checked: null, empty or whitespace gives an error text,
    /// while every other property, Name included, returns null and counts as valid.
    /// </summary>
    string IDataErrorInfo.this[string columnName]
    {
      get
      {
        switch (columnName)
        {
          case "BezugsgroesseBezeichnung":
            {
              if (string.IsNullOrWhiteSpace(BezugsgroesseBezeichnung))
              {
                return "Die Bezeichnung darf nicht leer sein !";
              }
            }
            break;
        }
        return null;
      }
    }
  }
}
