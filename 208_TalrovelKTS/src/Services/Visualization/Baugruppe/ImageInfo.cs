/*
 * Holds data for one image: its name, label position, cascade count, mixer flag, object type and
 * an optional ThermoBox variant.
 */
namespace Talrovel.KTS.Services.Visualization.Baugruppe
{
    using System;
    using System.Drawing;
    using KTS.ObjectModel;

    public class ImageInfo
    {
        public int AnzahlInKaskade;
        public string ImageName;
        public Point LabelPosition;
        public bool Mit3WegeMischer;
        public Type ObjectType;
        public ThermoBoxAusführung? ThermoBoxAusführung { get; set; }
    }
}
