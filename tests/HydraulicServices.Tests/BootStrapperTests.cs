/*
 * Checks that the network validation service resolved from a Unity container reports an error for
 * a pipe that no start connection reaches. The test registers a shared message collection and a
 * connected-parts service, then calls RegisterGewerkServices, so the trade services are built with
 * these instances. It draws one cold-water pipe, resolves IHydraulikNetzwerkValidierungsService
 * and runs it on the network. It then compares the returned messages with what the shared
 * collection holds.
 */
using System.Linq;
using Microsoft.Practices.Unity;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Xunit;

namespace HydraulicServices.Tests
{
    public class BootStrapperTests
    {
        // A trade without any sub-network: no start part reaches anything.
        private class KeineNavigation : NetzwerkNavigationsParameter
        {
            /// <summary>
            /// The empty array gives the connected-parts search no sub-network to walk, so nothing
            /// is reached from a start part and the pipe stays unconnected.
            /// </summary>
            public KeineNavigation() : base(new ISubNetzwerkNavigationsParameter[0]) { }
        }

        [Fact]
        public void NetzwerkValidierung_AusDemContainer_MeldetNichtAngebundenesRohrAlsFehler()
        {
            var container = new UnityContainer();
            var messages = new MessageCollection();
            // Registered before RegisterGewerkServices so the services built there can receive
            // this same instance; the last assertion reads it back.
            container.RegisterInstance<IMessageCollection>(messages);
            container.RegisterInstance<IAngeschlosseneBauteileErmittlungsService>(
                new AngeschlosseneBauteileErmittlungsService(new KeineNavigation(), new NetworkVisitorMitCallback()));
            HydraulicCoreBootStrapperService.RegisterGewerkServices<ErfassungsOptionen, object>(container);

            var netz = new TestNetzwerk();
            var rohr = new BauteilMitZweiAnschlüssen();
            rohr.Anschluss1.Medium = Medium.Trinkwasserkalt;
            rohr.Anschluss2.Medium = Medium.Trinkwasserkalt;
            netz.AddObject(rohr, new PointWithMedium(0, 0, 0, Medium.Trinkwasserkalt), new PointWithMedium(1, 0, 0, Medium.Trinkwasserkalt));

            var ergebnis = container.Resolve<IHydraulikNetzwerkValidierungsService>().Execute(netz);

            Assert.Contains(ergebnis.Messages, m => m.Level == MessageLevel.Error);
            // Only counts are compared: the shared collection may hold more messages than the
            // result, but not fewer.
            Assert.True(messages.Count() >= ergebnis.Messages.Count);
        }
    }
}
