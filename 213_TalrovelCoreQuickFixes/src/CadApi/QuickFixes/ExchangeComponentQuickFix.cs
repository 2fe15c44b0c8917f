/*
 * Replaces the block-reference CAD objects behind the entities in the "ids" parameter with new
 * block references of the component named by the solution's "idOfNewComponent" parameter.
 * Initialize resolves that component once from ComponentRepository.DefaultInstance. For each
 * entity, Execute then creates a new entity and block reference, copies the transformation matrix,
 * adds and saves the new object, and erases the old one, all in one transaction. Initialize must
 * run before Execute or Description, because both read the resolved component.
 */
using System;
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("ExchangeComponent", false)]
    class ExchangeComponentQuickFix : QuickFix
    {
        private readonly IDrawing _drawing;
        /// <summary>
        /// Id passed to GetCadBlockReference when each new block reference is built.
        /// </summary>
        private readonly GewerkId _gewerkId;

        private string        _idOfNewComponent;
     
        /// <summary>
        /// Resolved in Initialize and null until then; Description formats it through
        /// string.Format, which renders a null value as an empty string.
        /// </summary>
        private IComponent    _newComponent;
      
      

        public ExchangeComponentQuickFix(IDrawing drawing, GewerkId gewerkId)
        {
            this._drawing  = drawing;
            this._gewerkId = gewerkId;
        }

        #region Properties

        public override string Description
            => string.Format(Resources.ExchangeComponentQuickFix_Ersetzt_das_Bauteil_durch_ein_Bauteil_vom_Typ, _newComponent);

        #region Overrides of QuickFix

        public override void Initialize(ISolution solution)
        {
            base.Initialize(solution);
            _idOfNewComponent = this.GetSolutionParameter("idOfNewComponent");
            _newComponent     = ComponentRepository.DefaultInstance.GetComponent(new ComponentId(_idOfNewComponent));
        }

        #endregion

        #endregion

        #region Methods

        #region Overrides of QuickFix

        public override void Execute(object parameter)
        {
            var repository = _drawing.GetEntityRepository();
            var    handles    = Converter.IdsFromString(this.GetSolutionParameter("ids"));
            
            
            // ToArray fixes the entity set before any object is added or erased inside the loop.
            var entities = repository.GetEntities(handles).ToArray();

            using (var transaction = new CadTransaction(_drawing)) {
                foreach (var entity in entities)
                {
                    // Entities whose CAD object is not a CadBlockReference are skipped and stay
                    // unchanged.
                    CadBlockReference obj = entity.GetCadObject() as  CadBlockReference;
                    if (obj  == null) {
                        continue;
                    }

                    var newEntity = EntityModel.Pipework.BauteilLibrary.Instance.CreateEntity(_newComponent, _drawing, _drawing.DrawingInfo.DrawingType);

                    // The layer is looked up from the old object's CAD layer id and handed to
                    // GetCadBlockReference without a check.
                    LogicalLayer layer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(obj.LayerID);
                    var newObj = EntityModel.Pipework.BauteilLibrary.Instance.GetCadBlockReference(this._gewerkId, layer, _newComponent, _drawing);

                    if (newObj == null) {
                        continue;
                    }
                    
                    // Copying the matrix gives the new block the same placement as the block it
                    // replaces.
                    newObj.Matrix = obj.Matrix;

               
                    // The new object is added, saved and drawn before the old one is erased, so
                    // each replacement exists before its original is removed.
                    _drawing.CadObjects.Add(newObj);
                    newEntity.Save(newObj);

                    newEntity.UpdateDrawing();

         
                    _drawing.CadObjects.Erase(obj);
                }
                transaction.CommitTransaction();
            }

            // Set after the commit no matter how many entities were actually replaced, including
            // none.
            HasProblemBeenSolved = true;
        }

        #endregion

        #endregion


    }
}
