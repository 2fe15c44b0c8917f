using Talrovel.Core.Beschriftung.Services.Cad;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.EntityModel.Beschriftung;

namespace Talrovel.Core.Beschriftung.Services.ExtensionMethods
{
    /// <summary>
    /// Conversions from the labeling template's settings and text styles to the entity model and the CAD API.
    /// </summary>
    public static class LabelingExtensions
    {
        /// <summary>
        /// The template setting as the label setting of an entity (null for no setting). Position and
        /// orientation are stored as numbers in the template and share their values with the enums.
        /// </summary>
        public static BeschriftungsSetting AsBeschriftungsSetting(this CadLabelingSetting setting)
        {
            if (setting == null)
            {
                return null;
            }

            return new BeschriftungsSetting
            {
                Merkmale = setting.Merkmale,
                MerkmalFormat = setting.MerkmalFormat,
                TextStyle = setting.TextStyle,
                TextOrientation = (TextOrientation)setting.TextOrientation,
                Positionierung = (BeschriftungsPosition)setting.Positionierung,
                UseLayerColor = setting.UseLayerColor,
                ReferenceLine = setting.ReferenceLine,
                IsByDefaultEnabled = setting.IsByDefaultEnabled
            };
        }

        public static CadTextStyle AsCadTextStyle(this LabelingTextStyle textStyle)
        {
            return new CadTextStyle(textStyle.StyleID, textStyle.BeschriftungsFont) { Height = textStyle.Height };
        }
    }
}
