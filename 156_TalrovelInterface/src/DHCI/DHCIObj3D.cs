/*
 * Holds the geometry exchanged with the calculation process: a point array with per-index
 * accessors, a 2D line, and a component that adds an ID and a surrounding ID after its points.
 * Each Store writes a point count, then X, Y and Z for each point. Subclasses append their own
 * fields after the base data, so their Load must read in the same order.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
    /// <summary>
    /// A plain value struct. As array elements its fields are set in place through the index, with
    /// no copy.
    /// </summary>
    public struct Coords3
    {
        public double X;
        public double Y;
        public double Z;

        public Coords3(double X, double Y, double Z)
        {
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    public class DHCIObj3D : DHCIObj, IDHCIObj3D
    {
        #region Felder

        //3D-Koordinaten
        protected Coords3[] coords;

        #endregion

        #region IDHCIObj Members

        /// <summary>
        /// An index outside 0 to Count-1 throws, as does any access before the points exist.
        /// </summary>
        public double GetCoordX(int index) => coords[index].X;

        public double GetCoordY(int index) => coords[index].Y;

        public double GetCoordZ(int index) => coords[index].Z;

        #endregion

        #region IDHCIObj3D implements

        //Methoden

        //Set-Methoden
        public void SetCoordX(int index, double X) => coords[index].X = X;

        public void SetCoordY(int index, double Y) => coords[index].Y = Y;

        public void SetCoordZ(int index, double Z) => coords[index].Z = Z;
        /// <summary>
        /// Replaces the array with c zeroed points; any earlier coordinates are lost.
        /// </summary>
        public void SetCount(int c) => coords = new Coords3[c];

        //Eigenschaften
        public int Count
        {
            get
            {
                // An object that was never given points reports zero, so Store writes a count of 0
                // and no coordinates.
                if (coords == null) return 0;

                return coords.Length;
            }
        }

        #endregion

        public override void Store(BinaryWriter bw)
        {
            // Example: two points are written as the int 2 followed by six doubles.
            bw.Write(Count);

            for (int i = 0; i < Count; i++)
            {
                bw.Write(coords[i].X);
                bw.Write(coords[i].Y);
                bw.Write(coords[i].Z);
            }
        }

        public override void Load(BinaryReader br)
        {
            int cn = br.ReadInt32();

            coords = new Coords3[cn];

            for (int i = 0; i < cn; i++)
            {
                coords[i].X = br.ReadDouble();
                coords[i].Y = br.ReadDouble();
                coords[i].Z = br.ReadDouble();
            }
        }
    }

    //-------------------------------------------------

    public class DHCIObjLine : DHCIObj, IDHCIObjLine
    {
        #region IDHCIObj3D implements

        //Eigenschaften

        public double OriginX { get; set; }

        public double OriginY { get; set; }

        public double EndX { get; set; }

        public double EndY { get; set; }

        #endregion

        #region Interfacemethoden

        public override void Store(BinaryWriter bw)
        {
        }

        //Load
        public override void Load(BinaryReader br)
        {
            // Reads four doubles: origin X and Y, then end X and Y.
            OriginX = br.ReadDouble();
            OriginY = br.ReadDouble();
            EndX = br.ReadDouble();
            EndY = br.ReadDouble();
        }

        #endregion
    }

    //------------------------------------------------------

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    public class DHCIObjBtl3D : DHCIObj3D, IDHCIObjBtl3D
    {
        #region IDHCIObj3D implements

        public string Id { get; set; }                 //ID
        public string UmgebId { get; set; }             //ID der Umgebung

        #endregion

        #region Interfacemethoden

        //Store
        public override void Store(BinaryWriter bw)
        {
            // The point data comes first, so Id and UmgebId follow the coordinates in the stream.
            base.Store(bw);

            //Zusätzliches Schreiben der Bauteileigenschaften
            bw.Write(Id);
            bw.Write(UmgebId);
        }

        //Load
        public override void Load(BinaryReader br)
        {
            base.Load(br);

            //Zusätzliches Lesen der Bauteileigenschaften
            Id = br.ReadString();
            UmgebId = br.ReadString();
        }

        #endregion

        //-----------------------------------------
    }

    /// <summary>
    /// A list whose elements may be any point-based objects, each stored with its type name.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    internal class DHCIObj3Ds : DHCIObjsBase<IDHCIObj3D>, IDHCIObj3Ds
    {
    }
}
