/*
 * Finds where a walk of the combined cold/hot circulation network begins: connections whose main
 * part is an EntnahmeSpülventilB, using media from PwcabNavigator. Inside a part, starting
 * connections come from the base overload called with true and are then narrowed by medium.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
    using Talrovel.Common.Domaintypes.Hydraulik;

    public class PwcabAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
    {
        public PwcabAnschlussErmittlungsFilter()
            : base(new PwcabNavigator())
        {
        }

        protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
        {
            bool IstSpOConZirkulationsAnschluss(Anschluss anschluss)
            {
                // Casts without a check, so each connection tested must belong to a
                // RohrnetzBauteil.
                return ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is EntnahmeSpülventilB;
            }

            return this.ErmittleAnfangsAnschlüsse(netzwerk
                , this.NetworkNavigator.BesuchbareMedien.ToArray()
                , IstSpOConZirkulationsAnschluss);
        }

        protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
        {
            var haupt = this.SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, true);
            // && binds tighter than ||, so a candidate passes if it is ColdAndHotWaterCirculation.
            // It also passes if it is ColdAndHotWater and the searched-from connection (anschluss,
            // not a) belongs to an EntnahmeSpülventilB. For example, a ColdAndHotWater candidate
            // found from a valve's connection is kept, while one found from any other part is
            // dropped.
            return haupt.Where(a => a.Medium == Medium.ColdAndHotWaterCirculation || a.Medium == Medium.ColdAndHotWater && ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is EntnahmeSpülventilB);
        }
    }
}
