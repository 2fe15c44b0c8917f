/*
 * Hosts a Wizard as its DataContext and closes itself when that wizard raises CloseWizard.
 */
using System;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Common.WPF.Wizards.Views
{
    /// <summary>
    /// Interaction logic for WizardDialog.xaml
    /// </summary>
    public partial class WizardDialog : TalrovelDialog
    {
        public WizardDialog()
        {
            InitializeComponent();
        }

        public Wizard Wizard
        {
            get => DataContext as Wizard;
            set
            {
                // The old wizard is unhooked before DataContext changes, so a previously assigned
                // wizard can no longer close this dialog.
                if (Wizard != null)
                {
                    Wizard.CloseWizard -= value_CloseWizard;
                }

                DataContext = value;

                // Wizard now reads the new DataContext. A null or non-Wizard value attaches
                // nothing.
                if (Wizard != null)
                {
                    Wizard.CloseWizard += value_CloseWizard;
                }
            }
        }

        private void value_CloseWizard(object sender, EventArgs e)
        {
            Close();
        }
    }
}
