/*
 * COM-visible records for graphic objects: GraphicObject's DataType field takes one of the three
 * ObjectDataType values, and a default instance starts at AutoMeasuring (0) with null strings and
 * zeroed numbers.
 */
namespace Talrovel.Core.Schemagenerator.UniversalPipework.PipeWork
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum ObjectDataType
    {
        AutoMeasuring = 0,
        ElementData = 1,
        SectionData = 2
    }
    /// <summary>
    /// Being a struct, assignment copies all eighteen fields rather than sharing a reference.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public struct GraphicObject
    {
        public string ID;
        public string Class;
        public string SymID;
        public string LayerID;
        public double X;
        public double Y;
        public double Z;
        public double RX;
        public double RY;
        public double RZ;
        public double SX;
        public double SY;
        public double SZ;
        public ObjectDataType DataType;
        public double Length;
        public int Angle45;
        public int Angle90;
        public string TechnicalData;

    }
}
