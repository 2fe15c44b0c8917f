/*
 * Reports connections that are left unconnected. The base receives the parent entity of each
 * connection and that connection's drawing point in the same order, along with caller-supplied
 * marker text and level. Each connection must therefore have its ParentEntity set before this
 * error is constructed.
 */
using System;
using System.Linq;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Properties;
using Talrovel.Messages.Contracts;
using Resources = Talrovel.Core.EntityModel.Pipework.Properties.Resources;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    [Serializable]
    public class NichtVerbundeneRohrnetzAnschluesseError : EntityErrorWithEraseEntityFix
    {
        public NichtVerbundeneRohrnetzAnschluesseError(CadEntityConnection[] nichtVerbundeneAnschluesse, string markerText, MessageLevel messageLevel)
            : base(Resources.NichtVerbundeneRohrnetzAnschluesseError_Nicht_verbundener_Anschluss, nichtVerbundeneAnschluesse.Select(entity => entity.ParentEntity).ToArray(), "MSG_NichtVerbundeneRohrnetzAnschluesseError", messageLevel, markerText, nichtVerbundeneAnschluesse.Select(c => c.VerbindungsPunkt).ToArray())
        {
        }
    }
}
