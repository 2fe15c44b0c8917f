/*
 * Runs the license wizard modally and passes the acceptance time in and out through a ref
 * parameter. The caller's value seeds one shared holder that every document page reads to choose
 * first-run or repeat mode. Only a successful dialog copies the holder back, so the caller's value
 * changes only then.
 */
using System;
using System.Reflection;
using System.Windows;
using Talrovel.Common.Graphics;
using Talrovel.Common.WPF.Wizards;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.LicenseAcceptance;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Views.LicenseAcceptance
{
    public class LicensesAcceptanceWizard
    {
        public bool Show(string applicationDisplayName, ref DateTime? timeStamp)
        {
            // One holder for all pages, so a stamp set by any page is visible to every page and to
            // this method.
            var timeStampOfAcceptance = new TimeStampOfAcceptance
            {
                TimeStamp = timeStamp
            };

            // Array order is the order of the wizard's sub-pages.
            AcceptDocumentViewModel[] acceptLicenseViewModels =
                {
                    new AcceptDocumentViewModel("Allgemeine Lizenzbedingungen", "License.rtf", timeStampOfAcceptance),
                    new AcceptDocumentViewModel("Datenschutzrichtlinie", "Datenschutzrichtlinie.rtf", timeStampOfAcceptance),
                    new AcceptDocumentViewModel("Nutzungsbedingungen", "Nutzungsbedingungen.rtf", timeStampOfAcceptance),
                    new AcceptDocumentViewModel("Nutzungsbedingungen ralmeria", "NutzungsbedingungenRALMERIA.rtf", timeStampOfAcceptance)
                };

            var startPageViewModel = new AcceptStartPageViewModel(acceptLicenseViewModels, applicationDisplayName);

            // The pack URI uses this assembly's full name, so the resource dictionary loads from
            // this assembly's own component resources.
            ResourceDictionary cascadingCenteredWizardHostPageStyle = new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/" + Assembly.GetExecutingAssembly().FullName + ";component/Views/LicenseAcceptance/LicensesAcceptanceWizardResources.xaml")
            };
            // If the dialog does not report success, false is returned and timeStamp is left as
            // the caller passed it.
            if (!new Wizard().ShowDialog(startPageViewModel, true, 700, 900, ResizeMode.CanResizeWithGrip, additionalResources: cascadingCenteredWizardHostPageStyle))
            {
                return false;
            }

            // After a first run this holds the completion time; otherwise it is the value passed
            // in.
            timeStamp = timeStampOfAcceptance.TimeStamp;

            return true;
        }
    }
}
