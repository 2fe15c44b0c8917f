/*
 * Converts a stored BeschriftungsSetting into a CadLabelingSetting through a single extension
 * method that copies each setting field and adds the caller's id.
 */
using Talrovel.Core.Beschriftung.Services.Cad;
using Talrovel.Core.EntityModel.Beschriftung;

namespace Talrovel.Core.Beschriftung.UI
{
    public static class Extensions
    {
        /// <summary>
        /// Generiert das Beschriftungs-Editor-Objekt aus dem Datensatz-Objekt
        /// </summary>
        public static CadLabelingSetting AsLabelingSetting(this BeschriftungsSetting beschriftungsSetting, string id)
        {
            // Positionierung and TextOrientation are cast to short, so the result carries their
            // numeric values; a null beschriftungsSetting throws on the first property read.
            var result = new CadLabelingSetting
            {
                Id = id,
                IsByDefaultEnabled = beschriftungsSetting.IsByDefaultEnabled,
                Merkmale = beschriftungsSetting.Merkmale,
                MerkmalFormat = beschriftungsSetting.MerkmalFormat,
                Positionierung = (short) beschriftungsSetting.Positionierung,
                TextStyle = beschriftungsSetting.TextStyle,
                TextOrientation = (short) beschriftungsSetting.TextOrientation,
                UseLayerColor = beschriftungsSetting.UseLayerColor,
                ReferenceLine = beschriftungsSetting.ReferenceLine
            };

            return result;
        }
    }
}
