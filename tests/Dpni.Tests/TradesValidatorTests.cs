/*
 * Checks that the trades validator, given two trades that share one network with no components and
 * have no calculation result, adds exactly one success message and keeps the message already in
 * the collection. Gewerk is a minimal trade that answers only Network and GetCalculationResult.
 * Each of its other properties and methods throws NotSupportedException, so the test fails if
 * Validate reaches one of them and lets the exception through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Common.Installation;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Messages.Contracts;
using Xunit;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;

namespace Dpni.Tests
{
    public class TradesValidatorTests
    {
        /// <summary>A trade as the validator sees it: its network and its calculation result.</summary>
        private sealed class Gewerk : IDpni
        {
            /// <summary>
            /// Stores the network and result as given; the test passes null for the result.
            /// </summary>
            public Gewerk(UpwDocument network, CalculationResult result) { Network = network; Result = result; }
            private CalculationResult Result { get; }
            public UpwDocument Network { get; }
            public CalculationResult GetCalculationResult() => Result;
            /// <summary>
            /// Empty add and remove accessors accept subscriptions and drop them, so these events
            /// never fire.
            /// </summary>
            public event EventHandler NetworkModified { add { } remove { } }
            public event EventHandler<UpwDocument> NetworkChanged { add { } remove { } }
            public event EventHandler<FeatureAllowedEventArgs> FeatureAllowedRequest { add { } remove { } }
            public event EventHandler<string> ComponentChanged { add { } remove { } }
            public event EventHandler<ProjectStateChangedEventArgs> ProjectStateChanged { add { } remove { } }
            /// <summary>
            /// These members throw on any use, so the test shows that Validate works from the
            /// network and result alone.
            /// </summary>
            public IEnumerable<IMessage> Messages => throw new NotSupportedException();
            public ParameterList ParameterList => throw new NotSupportedException();
            public bool OptionsValid => throw new NotSupportedException();
            public ProjectState ProjectState => throw new NotSupportedException();
            public string GewerkPrefix => throw new NotSupportedException();
            public Task<bool> CalculateAsync() => throw new NotSupportedException();
            public Task<bool> EvaluateAsync() => throw new NotSupportedException();
            public void RequestProjectCalculation() => throw new NotSupportedException();
            public void RequestProjectEvaluation() => throw new NotSupportedException();
            public Map GetHydraulicMap() => throw new NotSupportedException();
            public void SetParameter(ParameterList parameterList) => throw new NotSupportedException();
            public byte[] GetComponentData(string handle) => throw new NotSupportedException();
            public void SetNetwork(UpwDocument network, bool withoutSyncData = false) => throw new NotSupportedException();
            public byte[] UpdateComponentData(string handle, byte[] data) => throw new NotSupportedException();
            public void SetComponentData(string handle, byte[] data) => throw new NotSupportedException();
            public string OldGewerkId => throw new NotSupportedException();
            public MaterialConfiguration TryGetMaterialConfiguration() => throw new NotSupportedException();
            public void ChangeMaterialConfiguration() => throw new NotSupportedException();
        }

        [Fact]
        public void TradesWithoutCollidingRisersAreReportedAsOneSuccessInTheirOwnBlock()
        {
            var messages = new MessageCollection();
            // Seeds one warning with id "ALT", so the test can separate what Validate adds from
            // what was already there.
            messages.AddRange(new IMessage[] { new Talrovel.Messages.Services.Message("vorher", "ALT", MessageLevel.Warning) }, false);
            // A network with no components has no risers, so nothing can collide.
            var network = new UpwDocument(new UpwComponent[0]);

            // Both trades hold the same network instance and a null result.
            TradesValidator.Validate(new IDpni[] { new Gewerk(network, null), new Gewerk(network, null) }, messages);

            // Everything whose id is not "ALT" was added by Validate.
            var added = messages.Where(m => m.MessageId != "ALT").ToArray();
            // Assert.Single fails on zero added messages as well as on two or more, so the two
            // trades yield one success between them.
            Assert.Equal(MessageLevel.Success, Assert.Single(added).Level);
            // Validate adds to the collection and leaves the earlier message in place.
            Assert.Contains(messages, m => m.MessageId == "ALT");
        }
    }
}
