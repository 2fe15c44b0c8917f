/*
 * Code-behind of the license page that, when it is constructed, reads the license file named in
 * the application settings and loads it into the rich text box as RTF.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using TalrovelStudio;

namespace Talrovel.Studio.Wizards.ConfigurationWizard.Views
{
    /// <summary>
    /// Interaction logic for AcceptLicensePage.xaml
    /// </summary>
    public partial class AcceptLicensePage
    {
        public AcceptLicensePage()
        {
            this.InitializeComponent();
            LoadLicenceText();
        }

        /// <summary>
        /// Load the license text
        /// </summary>
        private void LoadLicenceText()
        {
            var filename = StudioApplication.Instance.GetFullPath(StudioApplication.Instance.Settings.LicensePath);
            // The file is opened read-only and closed by the using block; with FileMode.Open, a
            // missing file throws from the constructor.
            using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                _RtbLicence.Selection.Load(fs, DataFormats.Rtf);
            }
        }
    }
}
