using System.ComponentModel;

namespace Talrovel.Core.CadApi.DrawingInfos
{
    /// <summary>
    /// Die Masseinheit mit der die Zeichnungseinheiten beim asynchronen Einfügen interpretiert werden sollen.
    /// <see cref="https://help.autodesk.com/view/OARX/2017/DEU/?guid=OARX-ManagedRefGuide-AutoCAD_Interop_Common_AcInsertUnits" />
    /// </summary>
    public enum InsUnit
    {
        /// <summary>
        /// Einheit der Zeichnung
        /// </summary>
        [Description("Einheit der Zeichnung")]
        FromDrawing,

        /// <summary>
        /// Kilometer
        /// </summary>
        [Description("Kilometer")]
        Kilometers = 1,

        /// <summary>
        /// Meter
        /// </summary>
        [Description("Meter")]
        Meters = 2,

        /// <summary>
        /// Dezimeter
        /// </summary>
        [Description("Dezimeter")]
        Decimeters = 3,

        /// <summary>
        /// Zentimeter
        /// </summary>
        [Description("Zentimeter")]
        Centimeters = 4,

        /// <summary>
        /// Millimeter
        /// </summary>
        [Description("Millimeter")]
        Millimeters = 5,

        /// <summary>
        /// Inches
        /// </summary>
        [Description("Inches")]
        Inches = 6,

        /// <summary>
        /// Feet
        /// </summary>
        [Description("Feet")]
        Feet = 7,

        /// <summary>
        /// Miles
        /// </summary>
        [Description("Miles")]
        Miles = 8,

        /// <summary>
        /// Benutzerdefiniert
        /// </summary>
        [Description("Benutzerdefiniert")]
        User = 9
    }
}
