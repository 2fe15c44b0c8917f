/*
 * One entry of the template list: a display name with change notification and a Path. ToString
 * joins them as Path|DisplayName, for example a.zip|a.
 */
using Talrovel.Ui.Wpf.ViewModels;
using System.IO;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
  public class ProjectTemplateViewModel : ViewModelBase
  {
    #region Fields

    private string _displayName;

    #endregion

    #region Properties

    public string DisplayName
    {
      get { return _displayName; }
      set
      {
        if (_displayName == value)
          return;
        _displayName = value;
        OnPropertyChanged("DisplayName");
      }
    }

    public string Path { get; set; }
    #endregion

    #region Methods

    public override string ToString()
    {
      return string.Format("{0}|{1}", Path, DisplayName);
    }

    #endregion
  }
}
