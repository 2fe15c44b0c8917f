/*
 * Terminating component whose product is a membrane expansion vessel. Setting a product that has
 * connections copies the first of them onto the component's connection; any other product leaves
 * the geometry as it was.
 */
using System;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Material.TechnicalData.DruckhalteEinrichtungen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData;


using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.MembranAusdehnungsgefäß)]
    public class TerminierendesTrinkwasserMembranAusdehnungsGefäß : TerminierungsBauteil
    {
        #region Produkt

        /// <summary>
        /// Hard cast: with a product set that is not an IMembranAusdehnungsGefäß, reading this
        /// throws InvalidCastException, while a null product stays null.
        /// </summary>
        public new IMembranAusdehnungsGefäß Produkt => (IMembranAusdehnungsGefäß)base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            if (produkt is IProduktMitAnschlüssen produktMitAnschlüssen)
                Anschluss1.GeometrieDaten = produktMitAnschlüssen.Anschlüsse.First();
        }
        #endregion

        #region ConstructorLogic
        public TerminierendesTrinkwasserMembranAusdehnungsGefäß() : base()
        {
        }
        #endregion
    }
}
