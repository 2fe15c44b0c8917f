/*
 * Wind rose symbol kept single in the drawing: adding one while others exist asks whether to
 * replace them, and only a Yes answer erases all existing ones and lets the new one in.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [CadEntityRegistration("WindroseEntity", "Windrose", "DEND_HL_WR")]
    [Serializable]
    public class WindroseEntity : GebäudeDatenEntity
    {
        public override bool OnAddingEntity()
        {
            var vorhandeneWindrose = EntityRepository.GetEntities<WindroseEntity>().ToList();

            if (!vorhandeneWindrose.Any())
                return true;

            // The dialog defaults to No; any answer other than Yes returns false and leaves the
            // existing wind roses untouched.
            if (StudioDialogs.ShowMessageBox("Soll die vorhandene Windrose ersetzt werden?", "Hinweis", TalrovelMessageBoxButton.YesNo, TalrovelMessageBoxImage.Question, TalrovelMessageBoxResult.No) == TalrovelMessageBoxResult.Yes)
            {
                vorhandeneWindrose.ForEach(item =>
                {
                    item.Erase();
                });
                return true;
            }

            return false;
        }

        public override bool OnEntityAdded()
        {
            // Returns false, whereas room and air-flow entities return true here.
            return false;
        }

        public override Point3d? GetLocalDirectionPoint()
        {
            return new Point3d(0, 0.05, 0);
        }
    }
}
