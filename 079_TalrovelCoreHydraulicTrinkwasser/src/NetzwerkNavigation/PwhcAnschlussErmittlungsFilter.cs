/*
 * Finds where a walk of the hot-water circulation network begins: connections whose main part is
 * an ITrinkwasserErwärmerMitZirkulation, using media from PwhcNavigator. TrinkwasserNetworkDumper
 * uses this filter to find the starts of its second walk.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class PwhcAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
    {
        public PwhcAnschlussErmittlungsFilter()
            : base(new PwhcNavigator())
        {
        }

        protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
        {
            bool IstTrinkwasserErwärmerMitZirkulation(Anschluss anschluss)
            {
                // A heater that does not implement ITrinkwasserErwärmerMitZirkulation gives false
                // here, even though KaltWarmAnschlussErmittlungsFilter accepts such a heater as a
                // start.
                return ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is ITrinkwasserErwärmerMitZirkulation;
            }

            return this.ErmittleAnfangsAnschlüsse(netzwerk
                , this.NetworkNavigator.BesuchbareMedien.ToArray()
                , IstTrinkwasserErwärmerMitZirkulation);
        }

        protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
        {
            var haupt = this.SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, true);
            // Keeps only the PWH_C connections from the base result, which is
            // fetched with flag true. A ColdAndHotWater connection is dropped even though
            // PwhcNavigator visits that medium.
            return haupt.Where(a => a.Medium == Medium.PWH_C);
        }
    }
}
