using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Properties;

namespace Talrovel.Common.Partslist.Services.Gruppierung
{
    /// <summary>
    /// Gliedert die Stückliste nach Herstellern: eine Ebene mit der Hersteller-Id und dem Namen aus
    /// den Herstellerdaten; unbekannte Hersteller tragen den Namen, den der Handler liefert.
    /// </summary>
    public class HerstellerGruppierungsProvider : GruppierungsProvider
    {
        private readonly GetUnknownManufacturerNameHandler _getUnknownManufacturerNameHandler;

        public HerstellerGruppierungsProvider(GetUnknownManufacturerNameHandler getUnknownManufacturerNameHandler)
        {
            _getUnknownManufacturerNameHandler = getUnknownManufacturerNameHandler;

            Beschreibung = Resources.HerstellerGruppierungsProvider_Beschreibung;
            DisplayName = Resources.HerstellerGruppierungsProvider_Hersteller;

            IsEnabled = true;
            Priority = 0;
        }

        protected override void GruppiereStück(IGroupAble stück, GetManufacturerData getManufacturerData)
        {
            stück.GliederungsEbenen = new[] { CreateHerstellerEbene(stück, getManufacturerData, _getUnknownManufacturerNameHandler) };
        }

        protected override string TryGetNameVonAnzuzeigendeEbene(int indexVonGruppierungsEbene)
        {
            return indexVonGruppierungsEbene == 0 ? Resources.HerstellerGruppierungsProvider_Hersteller : null;
        }
    }
}
