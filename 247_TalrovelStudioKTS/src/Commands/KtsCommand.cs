/*
 * Base for KTS commands: Unity injects the current IDocument into Document, and KtsDocument casts
 * it, yielding null for any other document type.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.KTS.DokumentHandling;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.KTS.Commands
{
    public abstract class KtsCommand : StudioCommand
    {
        #region Dependent Properties

        [Dependency]
        public IDocument Document { get; set; }

        public KtsDocument KtsDocument => Document as KtsDocument;

        #endregion
    }
}
