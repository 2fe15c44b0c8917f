/*
 * Models a riser symbol of the pipe network as an entity identified by its StrangId together with
 * its layer. Adding the entity asks for the number when none is set, and the entity is redrawn
 * only once a number exists. Each change of StrangId raises a calculation-relevant change first
 * and then a property change. Losing focus switches drawing to a cleared red temporary layer, and
 * symbols that belong together are found by matching both StrangId and Layer.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Hydraulic.Cad.Entities.Building;
using Talrovel.Studio.Hydraulic.Cad.Errors;
using Talrovel.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi;

namespace Talrovel.Studio.Hydraulic.Cad.Entities
{
    [CadEntityRegistration("StrangDaten", "Strangsymbol")]
    [CadEntityRegistration("Strangsymbol", "Strangsymbol")]
    public class StrangEntity : RohrnetzEntity
    {
        private String _strangId;

        public override bool ConvertToDpni { get { return false; } }

        public override string LocalizedEntityTypeName
        {
            // For example, StrangId 3 on a layer shown as EG yields "Strang 3 (EG)".
            get { return String.Format("Strang {0} ({1})", StrangId, Layer); }
        }

        public String StrangId
        {
            get { return _strangId; }
            set
            {
                // An equal value returns early, so assigning the same number again fires no
                // notifications.
                if (_strangId == value)
                {
                    return;
                }
                _strangId = value;
                OnBerechnungsrelevanteDatenChanged();
                OnPropertyChanged("StrangId");
            }
        }

        public override bool OnEntityAdded()
        {
            if (string.IsNullOrEmpty(StrangId))
            {
                StrangId = ServiceLocator.Resolve<IInputBoxDialog>().GetString("Strangnummer eingeben");
            }
            // If the dialog returns null or empty text, StrangId stays empty and no drawing update
            // happens; the base result is returned either way.
            if (!string.IsNullOrEmpty(StrangId))
            {
                UpdateDrawing(true);
            }
            return base.OnEntityAdded();
        }

        public override void OnGotFocus()
        {
        }

        public override void OnLostFocus()
        {
            CreateEmptyTempLayer();
        }

        internal void CreateEmptyTempLayer()
        {
            // Get-or-create lets repeated focus losses reuse one layer, and erasing its objects
            // each time leaves it empty once it is active.
            ICadLayer layer = Drawing.Layers.GetOrCreateLayer("TalrovelTemporaryLayerId");
            layer.Format =  new CadFormat(Core.CadApi.CadFormat.CadColors.Red, null, null);
            Drawing.Layers.ActiveLayer = layer;
            Drawing.CadObjects.Erase(Drawing.CreateFilter(layer.LayerId));
        }

        internal IEnumerable<StrangEntity> GetVerbundeneStrangSymbole()
        {
            // The entity matches its own filter, so the result includes it whenever it is in the
            // repository.
            return EntityRepository.GetEntities<StrangEntity>().Where(item => item.StrangId == StrangId && item.Layer == Layer);
        }
    }
}
