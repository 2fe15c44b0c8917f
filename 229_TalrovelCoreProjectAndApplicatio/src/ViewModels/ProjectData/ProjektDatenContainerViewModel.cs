/*
 * Base class for the pages of the project data dialog. It holds the shared ProjektDeckblatt and
 * calls the OnProjektDatenChanged hook after every assignment, even when the same object is set
 * again, so derived pages can refresh state they compute from it. TryGetOrtAsync resolves a place
 * name for a country and postal code through the geo info service. It returns null for an unknown
 * country or when the service throws.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.GeoInfo;
using Talrovel.Ui.Wpf.ViewModels;
using System;
using System.Threading.Tasks;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData
{
    public abstract class ProjektDatenContainerViewModel : TalrovelDialogViewModel
    {
        private ProjektDeckblatt _projektDaten;

        public ProjektDeckblatt ProjektDaten
        {
            get => _projektDaten;
            set
            {
                _projektDaten = value; 
                OnProjektDatenChanged();
            }
        }

        protected virtual void OnProjektDatenChanged() { }

        protected async Task<string> TryGetOrtAsync(string land, string plz)
        {
            var countryCode = CountryCodeKonverter.TryGetCountryCode(land);
            if (countryCode == CountryCode.Invalid)
                return null;

            try
            {
                var ort = await GeoInfoService.Singleton.TryGetOrtFromPlzAsync(countryCode, plz);
                return ort;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
