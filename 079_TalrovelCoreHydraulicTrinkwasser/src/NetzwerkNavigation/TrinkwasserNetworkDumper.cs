/*
 * Walks a drinking-water network for debugging in two passes. The first pass starts from the
 * connections KaltWarmAnschlussErmittlungsFilter finds and walks with a KaltWarmNavigator. The
 * second starts from the connections PwhcAnschlussErmittlungsFilter finds and walks the hot-water
 * circulation network with a PwhcNavigator. The visit hooks add nothing to the base class.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.Debugging;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class TrinkwasserNetworkDumper : NetworkVisitor, INetworkDumper
    {
        public void BesucheAlleMedien(IPipeNetwork netzwerk, bool besucheUnverbundeneEinbauteile = true)
        {
            // Clear is called once, before the first pass only, so nothing is cleared between the
            // two walks.
            this.Clear();
            var anschlussKaltWarmFilter = new KaltWarmAnschlussErmittlungsFilter();
            // The flag picks the base search: true (the default) also yields starts for parts not
            // joined to the network, while false yields only those of joined parts.
            var anfangsAnschlüsseKaltWarm = besucheUnverbundeneEinbauteile ? anschlussKaltWarmFilter.GetAnfangsAnschlüsseAuchFürUnverbundeneBauteile(netzwerk) : anschlussKaltWarmFilter.GetAnfangsAnschlüsseFürVerbundenenBauteile(netzwerk);
            this.BesucheNetzwerk(netzwerk, new KaltWarmNavigator(), anfangsAnschlüsseKaltWarm);

            var anschlussPwcFilter = new PwhcAnschlussErmittlungsFilter();
            var anfangsAnschlüssePwc = besucheUnverbundeneEinbauteile ? anschlussPwcFilter.GetAnfangsAnschlüsseAuchFürUnverbundeneBauteile(netzwerk) : anschlussPwcFilter.GetAnfangsAnschlüsseFürVerbundenenBauteile(netzwerk);
            // A fresh navigator is passed to the walk; the filter's own navigator instance serves
            // only to find the starts.
            this.BesucheNetzwerk(netzwerk, new PwhcNavigator(), anfangsAnschlüssePwc);
        }

        protected override void InitVisit()
        {
            base.InitVisit();
            // nix
        }

        protected override void ExitVisit()
        {
            base.ExitVisit();
            // nix
        }

        protected override void InitSubNetVisit(Einbauteil einbauteil, Medium medium)
        {
            // nix
        }

        protected override void ExitSubNetVisit(Einbauteil einbauteil, Medium medium)
        {
            // nix
        }

        protected override bool BesucheEinbauteil(VisitedObjectInfo arguments)
        {
            // Returns true for every visited object, whatever its info holds.
            return true;
        }
    }
}
