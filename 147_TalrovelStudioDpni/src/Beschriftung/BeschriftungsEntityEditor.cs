/*
 * Forwards a CAD entity edit to the labeling functions of the trade currently selected in the
 * shared document context, turning each entity's handle into a string-based CadHandle.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Dpni.Contexts;

namespace Talrovel.Studio.Dpni.Beschriftung
{
    public class BeschriftungsEntityEditor : ICadEntityEditor
    {
        private readonly DocumentContext _documentContext;

        public BeschriftungsEntityEditor(DocumentContext documentContext)
        {
            _documentContext = documentContext;
        }

        public bool Edit(IDrawing cadDocument, IEnumerable<CadEntity> entities)
        {
            // The labeling set is looked up by SelectedGewerk. Edit then returns true whenever
            // this call returns without throwing.
            _documentContext.LabelingFunctions[_documentContext.SelectedGewerk].EditLabelingOfObject(
            entities.Select(h => new CadHandle(h.Handle.ToString())).ToArray());
            return true;
        }
    }
   }
