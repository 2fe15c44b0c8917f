/*
 * Opens the level generator edit function for the first of the given entities. It passes that
 * entity's handle as a string, together with the stored editor and the default user data
 * repository.
 */
using Talrovel.Common.Services.Persistence;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using System.Linq;

namespace Talrovel.Dpni.BricsCad.EntityEditors
{
    class EtagenSchnittSchemaEntityEditor : ICadEntityEditor
    {
        public EtagenSchnittSchemaEntityEditor(ICadEditor cadEditor)
        {
            _cadEditor = cadEditor;
        }

        public bool Edit(IDrawing Document, System.Collections.Generic.IEnumerable<CadEntity> entities)
        {
            CadEntity hotSpotEntity = entities.FirstOrDefault();
            // An empty selection returns false without opening anything; entities after the first
            // are ignored.
            if (hotSpotEntity == null)
            {
                return false;
            }

            var dialog = new EditLevelgeneratorFunction(_cadEditor, UserDataRepository.GetDefaultInstance(),hotSpotEntity.Handle.ToString());
           dialog.ExecuteInternal();
           
            // Nothing from ExecuteInternal is examined, so any run that does not throw counts as
            // success.
            return true;
        }

        private readonly ICadEditor _cadEditor;


    }
}
