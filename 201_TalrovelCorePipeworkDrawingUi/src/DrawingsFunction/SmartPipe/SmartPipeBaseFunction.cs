/*
 * Gives pipe drawing functions a shared base: subclasses supply their options and their run logic,
 * while the base wraps every run in a message logging block and routes component connection
 * through one service. The constructor builds that service from the editor's drawing, the active
 * Gewerk, the layer and the message collection, so each function instance works against one fixed
 * context. Options are created on first read by calling InitOptions.
 */
using System.Collections.Generic;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe
{
    public abstract class SmartPipeBaseFunction : DrawingFunction
    {
        protected readonly GewerkId ActiveGewerkId;
        protected readonly IMessageCollection MessageCollection;
        private readonly ConnectComponentsService _connectComponentsService;

        protected string ActivePipeLayer;
        protected object LazyOptions;

        protected abstract BauteilAnbindungsOptionen BauteilAnbindungsOptionen { get; }

        public abstract void InitOptions();
        protected abstract DrawingFunctionReturnValue ExecuteIntern();

        /// <summary>
        /// The layer passed here only reaches the connection service; ActivePipeLayer is not set by
        /// this constructor.
        /// </summary>
        protected SmartPipeBaseFunction(ICadEditor cadEditor, GewerkId activeGewerkId, LogicalLayer activeLayer, IMessageCollection messageCollection) : base(cadEditor)
        {
            ActiveGewerkId = activeGewerkId;
            MessageCollection = messageCollection;
            _connectComponentsService = new ConnectComponentsService(cadEditor.Drawing, activeGewerkId, activeLayer, messageCollection);
        }

        public override object Options
        {
            get
            {
                // InitOptions must assign LazyOptions, directly or through the Options setter;
                // otherwise the getter returns null and calls InitOptions again on every read.
                if (LazyOptions == null)
                    InitOptions();
                return LazyOptions;
            }

            protected set => LazyOptions = value;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            // The using statement disposes the logging block whether ExecuteIntern returns or
            // throws, so messages from one run are grouped under it.
            using (MessageCollection.CreateLoggingBlock("spMessages", false))
                return ExecuteIntern();
        }


        protected CadLine VerbindeBauteile(IEnumerable<RohrnetzEntity> rohrnetzEntities, IEnumerable<RohrsegmentEntity> rohrsegmentEntities, double? matchingLineSearchRadius, bool entferneLeitungVorErsterFase = false)
        {
            // The subclass's BauteilAnbindungsOptionen are read on each call, and the fifth
            // argument to the service is always false from this method.
            return _connectComponentsService.VerbindeBauteile(BauteilAnbindungsOptionen, rohrnetzEntities, rohrsegmentEntities, matchingLineSearchRadius, false, entferneLeitungVorErsterFase);
        }
    }
}
