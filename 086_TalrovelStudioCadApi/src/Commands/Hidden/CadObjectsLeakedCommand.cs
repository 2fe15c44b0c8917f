using System;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Messages.Contracts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
    /// <summary>
    /// Zeigt Informationen, wieviele CadObjects erstellt /freigegeben wurden und verblieben sind
    /// </summary>
    [CommandRegistration("CadObjectsLeaked", Hidden = true)]
    internal class CadObjectsLeakedCommand : CadApiCommand
    {

        private readonly IMessageCollection _messageCollection;
        /// <summary>
        /// The message collection is passed in by the constructor.
        /// </summary>
        public CadObjectsLeakedCommand(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public override void ExecuteNonInteractive()
        {
            // A full collection runs first and pending finalizers are awaited, so finalized objects
            // count as deleted before the numbers are read.
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
            GC.WaitForPendingFinalizers();
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);

            // The remaining count is created minus deleted. For example, 120 created and 100
            // deleted leaves 20.
            _messageCollection.Add(string.Format("CadObjects Erstellt / Freigegeben / Verbleiben: {0} / {1} / {2}",
                CadGraphicObject.ObjectsCreated, CadGraphicObject.ObjectsDeleted,
                CadGraphicObject.ObjectsCreated - CadGraphicObject.ObjectsDeleted),"MSG_CadApi-CadObjectsErstelltFreigegebenVerbleiben" ,MessageLevel.Information);
        }
    }
}
