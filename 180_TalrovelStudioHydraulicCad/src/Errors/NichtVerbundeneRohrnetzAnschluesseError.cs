/*
 * Reports unconnected connections, with one marker for each connection at its connection point.
 * The connection array reaches the base twice: its parent entities become the error entities, and
 * the array itself becomes the custom argument that this class's hook turns into marker positions.
 */
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class NichtVerbundeneRohrnetzAnschluesseError : EntityErrorWithEraseEntityFix
    {
        public NichtVerbundeneRohrnetzAnschluesseError(CadEntityConnection[] nichtVerbundeneAnschluesse, string markerText, MessageLevel messageLevel)
            : base(
                errorMessage: "Nicht verbundener Anschluss",
                errorEntities: nichtVerbundeneAnschluesse.Select(entity => entity.ParentEntity).ToArray(),
                messageId: "MSG_NichtVerbundeneRohrnetzAnschluesseError", 
                messageLevel: messageLevel,
                arrowText: markerText,
                customArgument: nichtVerbundeneAnschluesse)
        {
        }

        protected override void OnInitializingDerivedClass(object customArgument)
        {
            // This override replaces the inherited string cast, which would fail on this array.
            var anschluesse = (CadEntityConnection[])customArgument;
            var markerPositionen = anschluesse.Select(c => c.VerbindungsPunkt.AsPoint3D()).ToArray();
            SetMarkerPositionen(markerPositionen);
        }
    }
}
