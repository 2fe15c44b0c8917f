/*
 * Holds the template choice of the name page; EnterProjectNameViewModel loads and saves it with
 * XML serialization under "NewProjectOptions".
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Core.ProjectAndApplicationData;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
  public class NewProjectOptions : INotifyPropertyChanged
  {
    #region Fields

    private ProjectTemplateViewModel _selectedTemplateViewModel;

    #endregion

    #region Properties

    public ProjectTemplateViewModel SelectedTemplateViewModel
    {
      get { return _selectedTemplateViewModel; }
      set
      {
        // Assigning the same reference raises no PropertyChanged.
        if (_selectedTemplateViewModel == value)
          return;
        _selectedTemplateViewModel = value;
        OnPropertyChanged("SelectedTemplateViewModel");
      }
    }

    #endregion

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }
}
