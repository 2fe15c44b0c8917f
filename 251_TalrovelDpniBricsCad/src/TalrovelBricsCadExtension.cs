/*
 * The plug-in inside BricsCAD, started by the loader's IExtensionApplication. Initialize hands this
 * instance to the commands and reads, once, the installation and the licence of its version: each
 * trade gets the licence mode of its module (LicenseFeature), so an unlicensed trade stays locked.
 * The main panel is made on the first ShowTalrovelPanel and shows the view model of the active
 * drawing, one per drawing; Terminate closes them all.
 */
using System.Collections.Generic;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Common.Installation;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Dpni.BricsCad.ViewModels;
using Talrovel.Dpni.BricsCad.Views.ToolPanels;
using Talrovel.Licensing;
using License = Talrovel.Licensing.License;

namespace Talrovel.Dpni.BricsCad
{
    public class TalrovelBricsCadExtension
    {
        private readonly Dictionary<Document, DocumentViewModel> _documentViewModels = new Dictionary<Document, DocumentViewModel>();

        private TalrovelMainPanel _talrovelMainPanel;

        private InstallationInfo _installationInfo;

        public IReadOnlyDictionary<Trade, LicenseMode> LicenseModes { get; private set; }

        public bool AllowMultipleThermalGenerators { get; private set; }

        public void Initialize()
        {
            DpniCommands.TalrovelBricsCadExtension = this;

            // The installation whose licence id is the manufacturer of a valid licence of this
            // version, as the booter chose it before starting BricsCAD.
            var installations = Installations.GetDefaultInstance(true);
            var licenseVersion = installations.LicenseVersion;
            var validLicenses = LicenseFile.Instance.Licenses.Where(l => l.IsValid && l.Version.ToString() == licenseVersion).ToList();
            _installationInfo = installations.InstallationInfo.FirstOrDefault(i => validLicenses.Any(l => l.Manufacturer == i.License.Id))
                                ?? installations.InstallationInfo.FirstOrDefault();
            var license = validLicenses.FirstOrDefault(l => l.Manufacturer == _installationInfo?.License.Id);

            LicenseModes = new Dictionary<Trade, LicenseMode>
            {
                { Trade.PotableWater, GetLicenseMode(license, LicenseFeature.Trinkwasser) },
                { Trade.WasteWater, GetLicenseMode(license, LicenseFeature.Abwasser) },
                { Trade.Heating, GetLicenseMode(license, LicenseFeature.Heizung) }
            };
            AllowMultipleThermalGenerators = GetLicenseType(license, LicenseFeature.Multikessel) == LicenseType.Full;
        }

        public void ShowTalrovelPanel()
        {
            var document = Application.DocumentManager.MdiActiveDocument;
            if (document == null)
                return;

            if (!_documentViewModels.TryGetValue(document, out var documentViewModel))
            {
                documentViewModel = new DocumentViewModel(document, _installationInfo, LicenseModes, AllowMultipleThermalGenerators);
                _documentViewModels.Add(document, documentViewModel);
            }

            if (_talrovelMainPanel == null)
                _talrovelMainPanel = new TalrovelMainPanel();

            if (_talrovelMainPanel.DocumentViewModel != documentViewModel)
                _talrovelMainPanel.DocumentViewModel = documentViewModel;

            _talrovelMainPanel.Show();
        }

        public void Terminate()
        {
            // The panel closes the view model it shows; the others are closed here.
            _talrovelMainPanel?.OnCloseDocument();
            foreach (var documentViewModel in _documentViewModels.Values.Where(d => d != _talrovelMainPanel?.DocumentViewModel))
                documentViewModel.OnCloseDocument();
            _documentViewModels.Clear();

            if (DpniCommands.TalrovelBricsCadExtension == this)
                DpniCommands.TalrovelBricsCadExtension = null;
        }

        /// <summary>
        /// A full licence of the trade's module unlocks it, a basic one gives the light mode with its
        /// limits; anything else, and no licence at all, locks the trade.
        /// </summary>
        private static LicenseMode GetLicenseMode(License license, LicenseFeature feature)
        {
            switch (GetLicenseType(license, feature))
            {
                case LicenseType.Full:
                    return LicenseMode.Free;
                case LicenseType.Basic:
                    return LicenseMode.Light;
                default:
                    return LicenseMode.Lock;
            }
        }

        private static LicenseType GetLicenseType(License license, LicenseFeature feature)
        {
            return license?.Modules.SingleOrDefault(m => m.ID == (int)feature)?.LicenseType ?? LicenseType.Unbestimmt;
        }
    }
}
