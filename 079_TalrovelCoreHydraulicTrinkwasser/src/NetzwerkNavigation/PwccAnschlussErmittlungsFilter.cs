/*
 * Finds where a walk of the cold-water circulation network begins: connections whose main part is
 * a KaltwasserKühler, using media from PwccNavigator. Inside a part, the base overload is called
 * with true and only its KaltwasserZirkulation connections are returned. So ColdAndHotWater
 * connections, which the navigator does visit, never become starts here.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class PwccAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
    {
        public PwccAnschlussErmittlungsFilter()
            : base(new PwccNavigator())
        {
        }

        protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
        {
            bool IstKaltwasserkühler(Anschluss anschluss)
            {
                // Casts without a check, so each connection tested must belong to a
                // RohrnetzBauteil.
                return ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is KaltwasserKühler;
            }

            return this.ErmittleAnfangsAnschlüsse(netzwerk
                , this.NetworkNavigator.BesuchbareMedien.ToArray()
                , IstKaltwasserkühler);
        }

        protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
        {
            var haupt = this.SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, true);
            return haupt.Where(a => a.Medium == Medium.KaltwasserZirkulation);
        }
    }
}
