/*
 * Holds one pie-chart slice: a volume together with a display name and a colour. The volume is
 * exposed in litres as Value, and the colour's channels are exposed as separate integers. Name and
 * colour are fixed at construction, while the volume can also be set from within the assembly.
 */
using System.Windows.Media;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    public class Part
    {
        /// <summary>
        /// Without a volume argument, Inhalt keeps its default value until it is set internally.
        /// </summary>
        public Part(string name, Color sliceColor)
        {
            Name = name;
            SliceColor = sliceColor;
        }

        public Part(Volumen inhalt, string name, Color sliceColor)
            : this(name, sliceColor)
        {
            Inhalt = inhalt;
        }

        public Volumen Inhalt { get; internal set; }
        public double Value
        {
            get
            {
                return Inhalt.GetGlobalValueInLtr();
            }
        }
        public string Name { get; }

        public Color SliceColor { get; }
        /// <summary>
        /// Red, Green and Blue widen the colour's byte channels to int, so each lies between 0 and
        /// 255.
        /// </summary>
        public int Red
        {
            get
            {
                return SliceColor.R;
            }
        }
        public int Green
        {
            get
            {
                return SliceColor.G;
            }
        }
        public int Blue
        {
            get
            {
                return SliceColor.B;
            }
        }
    }
}
