/*
 * Extends the project data store with the item types a calculation document keeps, and builds a
 * RegenspendenPositionsInfo from the stored cover sheet. The static constructor registers one
 * persistence provider per item type, each mapped to a file or to its own provider class.
 * TryGetRegenspendenPositionsInfoAsync reads the cover sheet item and falls back to a postal code
 * lookup when no usable geo position is stored.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.GeoInfo;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Document.Properties;
using Talrovel.Core.Dpni.Implementation.Model;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.Partslist.Generator.Utils;
using Talrovel.ProjectDataStore;
using Talrovel.ProjectDataStore.Provider;

namespace Talrovel.Core.Calculation.Document.Persistence
{
    public class DpniProjectDataStore : ProjectDataStore.ProjectDataStore
    {    
        #region Constructors

        /// <summary>
        /// Runs once before the type is first used, so the registrations exist before any store
        /// instance loads or saves.
        /// </summary>
        static DpniProjectDataStore()
        {
            RegisterPersistenceProvider<ProjektDeckblatt>(new XmlSerializerPersistenceProvider<ProjektDeckblatt>("ProjectData.xml"));
            RegisterPersistenceProvider<DocumentData>(new XmlSerializerPersistenceProvider<DocumentData>("Document.xml"));
            RegisterPersistenceProvider<UiSettings>(new XmlSerializerPersistenceProvider<UiSettings>(@"Settings\Ui.xml"));
            RegisterPersistenceProvider<IEnumerable<IPlane>>(new PlanePersistence());
            RegisterPersistenceProvider<ExternesPreisRepository>(new ExternesPreisRepositoryPersistence());
            RegisterPersistenceProvider<ManuelleStückliste>(new ManuelleStücklistePersistence());
        }

        #endregion

        public async Task<RegenspendenPositionsInfo> TryGetRegenspendenPositionsInfoAsync()
        {
            // Returns null when no cover sheet is stored.
            if (!Contains<ProjektDeckblatt>(null))
            {
                return null;
            }

            var projektDeckblatt = GetItem<ProjektDeckblatt>(null);

            // A stored position that is absent or fails to parse leads to a postal code lookup
            // with the radius argument 3000.
            var geoPosition = projektDeckblatt.Liegenschaft.GeoPosition != null
                                  ? GeoCoordinateParser.TryParse(projektDeckblatt.Liegenschaft.GeoPosition)
                                  : null;
            if(null == geoPosition)
            {
                try
                {
                    geoPosition = await GeoInfoService.Singleton.TryGetNearestGeoPositionFromPlzAsync(CountryCode.DE, projektDeckblatt.Liegenschaft.Postleitzahl, 3000);
                }
                catch (System.Exception)
                {
                }
                
            }
            // Built even when no position was found, since lookup failures are swallowed above.
            // Callers must handle a null position next to the postal code and town.
            var info = new RegenspendenPositionsInfo(
                geoPosition,
                projektDeckblatt.Liegenschaft.Postleitzahl,
                projektDeckblatt.Liegenschaft.Ort);
            return info;
        }
    }
}
