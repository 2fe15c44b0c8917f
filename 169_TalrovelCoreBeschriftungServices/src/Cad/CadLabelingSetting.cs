/*
 * Holds CAD-specific labeling options: two enums with German display descriptions for label
 * position and text orientation, and CadLabelingSetting, which adds its options to LabelingSetting
 * under template property keys and copies them in Assign.
 */
using System.ComponentModel;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Core.Beschriftung.Services.Cad
{
    public enum LabelingPosition
    {
        [Description("Automatisch")]
        Auto = 0,
        [Description("Links")]
        Links = 1,
        [Description("Rechts")]
        Rechts = 2,
        [Description("Oberhalb")]
        Oberhalb = 3,
        [Description("Unterhalb")]
        Unterhalb = 4,
        [Description("Auf der Leitung")]
        AufDerLeitung = 5
    }

    public enum LabelingTextOrientation
    {
        /// <summary>
        /// Auto uses -1, so it cannot collide with the 0 and 90 of the fixed orientations.
        /// </summary>
        [Description("Auto")]
        Auto = -1,
        [Description("Waagrecht")]
        Waagrecht = 0,
        [Description("Senkrecht")]
        Senkrecht = 90
    }

    public class CadLabelingSetting : LabelingSetting
    {
        [TemplateProperty("Beschriften")]
        public bool IsByDefaultEnabled { get; set; }

        /// <summary>
        /// The default 0 equals the numeric value of LabelingPosition.Auto.
        /// </summary>
        [TemplateProperty(nameof(Positionierung))]
        public short Positionierung { get; set; } = 0;

        /// <summary>
        /// The template key is "TextStyleId", not the property name.
        /// </summary>
        [TemplateProperty("TextStyleId")]
        public string TextStyle { get; set; }

        [TemplateProperty(nameof(TextOrientation))]
        public short TextOrientation { get; set; }

        [TemplateProperty(nameof(UseLayerColor))]
        public bool UseLayerColor { get; set; }

        [TemplateProperty(nameof(ReferenceLine))]
        public bool ReferenceLine { get; set; } = true;
        public override void Assign(LabelingSetting other)
        {
            // Base values are copied first; the CAD fields are copied only when other is a
            // CadLabelingSetting, and otherwise keep their current values.
            base.Assign(other);
            if (other is CadLabelingSetting cadsetting)
            {
                IsByDefaultEnabled = cadsetting.IsByDefaultEnabled;
                Positionierung = cadsetting.Positionierung;
                TextStyle = cadsetting.TextStyle;
                TextOrientation = cadsetting.TextOrientation;
                UseLayerColor = cadsetting.UseLayerColor;
                ReferenceLine = cadsetting.ReferenceLine;
            }
        }
    }
}
