/*
 * Extends the X/Y value pair with a setting value as display text and a flag for stepless setting,
 * so that a point on the X axis can carry a label other than its number.
 */
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Core.Produktdaten.Ui
{
    /// <summary>Wertepaar bestehend aus einem double und einem string</summary>
    public class MixedWertePaar : WertePaar
    {
        /// <summary>Erzeugt ein neues <see cref="MixedWertePaar" /></summary>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        /// <param name="einstellwertAsString">Einstellwert als string</param>
        /// <param name="isStufenloseEinstellung">Ist stufenlose Einstellung</param>
        public MixedWertePaar(double x, double y, string einstellwertAsString, bool isStufenloseEinstellung) : base(x,y)
        {
            // XAxisLabelConverter finds this text by an exact match on X, so X must equal the axis
            // value at which the label is drawn.
            EinstellwertAsString = einstellwertAsString;
            IsStufenloseEinstellung = isStufenloseEinstellung;
        }

        /// <summary>Gibt den Einstellwert als string an</summary>
        public string EinstellwertAsString { get; set; }
        
        /// <summary>Gibt an, ob stufenlos eingestellt werden kann</summary>
        public bool IsStufenloseEinstellung { get; set; }
    }
}
