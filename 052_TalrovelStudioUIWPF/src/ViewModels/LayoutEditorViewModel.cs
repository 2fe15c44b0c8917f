/*
 * Dialog view model for managing named window layouts. It lists the names held by
 * LayoutList.Instance and offers commands to save the current arrangement under a new name, remove
 * the selected layout and apply the selected layout. All changes go directly to that shared
 * LayoutList instance.
 */
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Studio.UI.WPF.Services.Layouts;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Input;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Common.UiServices.StandardDialogs;

namespace Talrovel.Studio.UI.WPF.ViewModels
{
    public class LayoutEditorViewModel : TalrovelDialogViewModel
    {
        #region Constructors
        public LayoutEditorViewModel()
        {
            SaveCurrentLayoutCommand =
                new DelegateCommand(SaveCurrentLayout);

            // Removing and applying are enabled only while SelectedLayoutName is non-empty.
            RemoveLayoutCommand =
                new DelegateCommand(RemoveLayout, IsLayoutSelected);

            SetLayoutCommand =
                new DelegateCommand(SetLayout, IsLayoutSelected);
        } 
        #endregion


        #region Public Properties

        /// <summary>
        /// Returns the shared list itself, so the dialog shows its current contents.
        /// </summary>
        public IEnumerable<string> Layouts => LayoutList.Instance;

        public ICommand RemoveLayoutCommand { get; private set; }

        public ICommand SaveCurrentLayoutCommand { get; private set; }

        public string SelectedLayoutName { get; set; }

        public ICommand SetLayoutCommand { get; private set; } 

        #endregion

        #region Methods

        private bool IsLayoutSelected()
        {
            return !string.IsNullOrEmpty(SelectedLayoutName);
        }


        private void RemoveLayout()
        {
            
            LayoutList.Instance.Remove(SelectedLayoutName);
        }

        private void SaveCurrentLayout()
        {
            // Asks for a name and suggests one built from the current date and time. An empty
            // result, such as from cancelling, saves nothing.
            string layoutName = 
                ServiceLocator.Resolve<IInputBoxDialog>().GetString("Layout-Namen eingeben", null, $"Layout vom {DateTime.Now}", "Name:");

            if (!string.IsNullOrEmpty(layoutName))
            {
                LayoutList.Instance.SaveCurrentLayout(layoutName);
            }


        }

        private void SetLayout()
        {
            LayoutList.Instance.SetLayout(SelectedLayoutName);
        } 
        #endregion
    }
}
