/*
 * Checks CalHydraRpcProxy against FakeCalHydra, an in-process gRPC double on a free local port.
 * Each test opens the fake in a using block, so its server and the notification pipes close before
 * the next test starts. It then builds a proxy on the fake's Port, drives it, and inspects what
 * the fake recorded: Calls, ImportedNetwork, ImportedParameters and Trade. Results travel as XML
 * written by CalculationResultSerializer. The events test raises notifications through the
 * singleton pipe servers and collects them in blocking collections, because they arrive on other
 * threads.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Talrovel.Api.CalHydra;
using Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged;
using Talrovel.Api.CalHydra.JALLAZO.MessageCollectionChanged;
using Talrovel.Api.CalHydra.Rpc;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Upw;
using Xunit;

namespace CalHydra.Tests
{
    public class CalHydraApiTests
    {
        /// <summary>
        /// An otherwise empty CalculationResult whose userData is the only thing to tell it apart,
        /// so a round trip is confirmed by comparing that one string; CalHydraCmdletTests uses it
        /// as well.
        /// </summary>
        internal static CalculationResult Result(string userData) =>
            new CalculationResult(new Section[0], new Flowpath[0], new Component[0], new Area[0], new Message[0], userData);

        /// <summary>
        /// A pipe "1" runs from the origin to x = 1.6, where basin "2" has its PWC connection; the
        /// fake must read back the ids "1" and "2" in this order.
        /// </summary>
        private static UpwDocument Network() => new UpwDocument(new[]
        {
            new UpwComponent("1", "ROHR", UpwMedium.PWC, new[] { new UpwConnection("A", new UpwPosition(0, 0, 0), 0), new UpwConnection("B", new UpwPosition(1.6, 0, 0), 0) }, null),
            new UpwComponent("2", "WASCHTISCH", UpwMedium.PWC, new[] { new UpwConnection("PWC", new UpwPosition(1.6, 0, 0), 0) }, null)
        }, "Bad", "2.0");

        [Fact]
        public void ANetworkIsLoadedIntoCalHydraAndItsCalculationResultComesBack()
        {
            using (var calHydra = new FakeCalHydra { Result = Result("Bad OG") })
            {
                var api = new CalHydraRpcProxy(calHydra.Port);

                api.ImportNetwork(CalHydraTrade.WasteWater, Network());
                var result = api.GetCalculationResult(CalHydraTrade.Heating);

                Assert.Equal(new[] { "1", "2" }, calHydra.ImportedNetwork.Components.Select(c => c.Id));
                // Trade is overwritten by both ImportNetwork and ExportCalculationResult, so it
                // holds Heating from the later result request rather than WasteWater from the
                // import.
                Assert.Equal(CalHydraProtoBuf.CalHydraTrade.Heating, calHydra.Trade);
                Assert.Equal("Bad OG", result.UserData);
                Assert.Equal(new Version(26, 0, 1, 7), api.Version);
            }
        }

        [Fact]
        public void CalculationStatesAndMessagesOfCalHydraReachTheApisSubscribers()
        {
            using (var calHydra = new FakeCalHydra())
            {
                var api = new CalHydraRpcProxy(calHydra.Port);
                // Blocking collections let the test thread wait, with a timeout, for event
                // arguments the handlers add from other threads.
                var states = new BlockingCollection<CalculationStateChangedEventArgs>();
                var messages = new BlockingCollection<MessageCollectionChangedEventArgs>();
                api.CalculationStateChanged += states.Add;
                api.MessageCollectionChanged += messages.Add;

                CalculationStateChangedEventArgs state = null;
                MessageCollectionChangedEventArgs message = null;
                // Both notifications are raised again on every pass, up to 50 passes, each with
                // waits of up to 100 ms per kind, which allows about 10 s at most; the loop ends
                // as soon as one of each has arrived.
                for (var i = 0; i < 50 && (state == null || message == null); i++)
                {
                    CalculationStateChangedServer.Instance.RaiseCalculationStateChangedAsync(
                        new CalculationStateChangedEventArgs(CalHydraTrade.Heating, CalculationState.HasNetwork, CalculationState.IsCalculated));
                    MessageCollectionChangedServer.Instance.RaiseMessageCollectionChangedAsync(CalHydraTrade.WasteWater, "<Messages>\n  <Message>Gefälle</Message>\n</Messages>");
                    // Once a value has been taken it is not waited for again, and later copies
                    // stay unread in the collection.
                    if (state == null) states.TryTake(out state, 100);
                    if (message == null) messages.TryTake(out message, 100);
                }

                Assert.Equal((CalHydraTrade.Heating, CalculationState.HasNetwork, CalculationState.IsCalculated), (state.CalHydraTrade, state.OldState, state.NewState));
                Assert.Equal((CalHydraTrade.WasteWater, "<Messages>\n  <Message>Gefälle</Message>\n</Messages>"), (message.CalHydraTrade, message.MessagesAsXml));
            }
        }

        [Fact]
        public void AParameterListTravelsWithTheNetworkOnlyWhenOneIsGiven()
        {
            using (var calHydra = new FakeCalHydra())
            {
                var api = new CalHydraRpcProxy(calHydra.Port);

                api.ImportNetwork(CalHydraTrade.PotableWater, Network(), new ParameterList(new ComponentParameterObject[0]));
                // An empty but present ParameterList still reaches the fake as non-empty text,
                // because the fake only yields null for an empty Paramater field.
                Assert.Empty(calHydra.ImportedParameters.ComponentParameter);
                Assert.Equal(CalHydraProtoBuf.CalHydraTrade.Potablewater, calHydra.Trade);

                api.ImportNetwork(CalHydraTrade.Heating, Network());
                // Without a list the fake sees empty parameter text and stores null, replacing the
                // empty list from the previous call.
                Assert.Null(calHydra.ImportedParameters);
                Assert.Equal(CalHydraProtoBuf.CalHydraTrade.Heating, calHydra.Trade);
            }
        }

        [Fact]
        public void WithoutARunningCalHydraNoResultIsAskedFor()
        {
            // Result is set, so a null from the proxy here cannot come from the fake having
            // nothing to serialize.
            using (var calHydra = new FakeCalHydra { Running = false, Result = Result("x") })
            {
                var api = new CalHydraRpcProxy(calHydra.Port);

                Assert.False(api.CalHydraRunning);
                Assert.Null(api.GetCalculationResultAsXml(CalHydraTrade.PotableWater));
                Assert.Null(api.GetCalculationResult(CalHydraTrade.PotableWater));
                // GetCalHydraRunning does not enqueue into Calls, so an empty queue shows that no
                // export or import request was sent.
                Assert.Empty(calHydra.Calls);
            }
        }

        [Fact]
        public void AnEmptyResultOrNoProgramAtTheChannelGivesNoResult()
        {
            using (var calHydra = new FakeCalHydra())
            {
                // With no Result the fake answers an empty string, which the proxy turns into
                // null; the request itself was still made, exactly once.
                Assert.Null(new CalHydraRpcProxy(calHydra.Port).GetCalculationResult(CalHydraTrade.PotableWater));
                Assert.Single(calHydra.Calls, nameof(FakeCalHydra.ExportCalculationResult));
            }

            using (var calHydra = new FakeCalHydra())
            {
                // Port still holds the old number after the shutdown, so the proxy connects to a
                // port where nothing answers and reports not running and no result rather than
                // throwing.
                calHydra.StopServing();
                var nobody = new CalHydraRpcProxy(calHydra.Port);
                Assert.False(nobody.CalHydraRunning);
                Assert.Null(nobody.GetCalculationResult(CalHydraTrade.PotableWater));
            }
        }

        [Fact]
        public void ATradeOutsideTheThreeIsRefusedBeforeAnythingIsSent()
        {
            using (var calHydra = new FakeCalHydra())
            {
                var api = new CalHydraRpcProxy(calHydra.Port);
                // The error text quotes the bad value as '7'; the result query for the same value
                // gives null instead of throwing, and neither call reaches the fake.
                var error = Assert.Throws<Exception>(() => api.ImportNetwork((CalHydraTrade)7, "netz.upw"));
                Assert.Contains("'7'", error.Message);
                Assert.Null(api.GetCalculationResult((CalHydraTrade)7));
                Assert.Empty(calHydra.Calls);
            }
        }
    }
}
