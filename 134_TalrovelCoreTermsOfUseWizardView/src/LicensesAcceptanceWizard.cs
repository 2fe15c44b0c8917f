/*
 * Runs a modal consent wizard for four RTF documents and returns the resulting time stamp through
 * a ref parameter. Show wraps the caller's time stamp in one TimeStampOfAcceptance object that
 * every document page shares. It then loads the wizard's XAML resources from this assembly and
 * opens the dialog. The time stamp is copied back only when the dialog returns true.
 */
using System;
using System.Reflection;
using System.Windows;
using Talrovel.Common.WPF.Wizards;
using Talrovel.Core.TermsOfUseWizard.Properties;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.LicenseAcceptance;

namespace Talrovel.Core.TermsOfUseWizard.Views.LicenseAcceptance
{
    public class LicensesAcceptanceWizard
    {
        public bool Show(string applicationDisplayName, ref DateTime? timeStamp)
        {
            // The same instance goes to all four document view models, and its value is read back
            // after the dialog closes.
            var timeStampOfConsent = new TimeStampOfAcceptance
                {
                    TimeStamp = timeStamp
                };
            var startPageViewModel = new AcceptStartPageViewModel(
                new[]
                    {
                        new AcceptDocumentViewModel(Resources.LicensesAcceptanceWizard_Show_Allgemeinen_Lizenzbedingungen, @"License.rtf", timeStampOfConsent),
                        new AcceptDocumentViewModel(Resources.LicensesAcceptanceWizard_Show_Datenschutzrichtlinien, @"Datenschutzrichtlinie.rtf", timeStampOfConsent),
                        new AcceptDocumentViewModel(Resources.LicensesAcceptanceWizard_Show_Nutzungsbedingungen, @"Nutzungsbedingungen.rtf", timeStampOfConsent),
                        new AcceptDocumentViewModel(Resources.LicensesAcceptanceWizard_Show_Nutzungsbedingungen_ralmeria, @"NutzungsbedingungenRALMERIA.rtf", timeStampOfConsent)
                    },
                applicationDisplayName);
            // The assembly's full name goes into the pack URI, so the resource dictionary is
            // resolved inside this assembly.
            var uri = Assembly.GetExecutingAssembly().FullName;
            var fileName = "pack://application:,,,/" + uri + ";component/Views/LicenseAcceptance/LicensesAcceptanceWizardResources.xaml";
            var wizardRessource = new ResourceDictionary
                {
                    Source = new Uri(fileName)
                };
            var wizard = new Wizard();
            var result = wizard.ShowDialog(
                startPageViewModel,
                true,
                700,
                900,
                ResizeMode.CanResizeWithGrip,
                wizardRessource,
                null,
                null);
            // When the dialog returns false, timeStamp keeps the value the caller passed in.
            if (!result)
            {
                return false;
            }

            timeStamp = timeStampOfConsent.TimeStamp;
            return true;
        }
    }
}
