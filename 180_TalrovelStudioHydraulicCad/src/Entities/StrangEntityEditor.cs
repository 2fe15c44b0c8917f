/*
 * Edits the StrangId of a riser entity through an input box prefilled with the current number.
 */
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Core.EntityModel.EntityEditor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.CadApi;

namespace Talrovel.Studio.Hydraulic.Cad.Entities
{
    public class StrangEntityEditor : ICadEntityEditor
    {
        public bool Edit(IDrawing dwgDocument, IEnumerable<CadEntity> entities)
        {
            // Only the first entity of the selection is edited, and the others are ignored.
            var entity = (StrangEntity)entities.FirstOrDefault();
            string strangNummer = ServiceLocator.Resolve<IInputBoxDialog>().GetString("Strangnummer eingeben", null, entity.StrangId);
            // Null, empty or whitespace input keeps the old number, and Edit returns true in every
            // case.
            if (!String.IsNullOrWhiteSpace(strangNummer))
            {
                entity.StrangId = strangNummer;
            }
            return true;
        }
    }
}
