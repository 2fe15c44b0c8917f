/*
 * Receives air-transfer data from the calculation process: a 2D position, a direction and a volume
 * flow in m³/h. Load reads these as five doubles in that order.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    public class DHCIObjUeberstroemungsDaten : DHCIObj, IDHCIObjUeberstroemungsDaten
    {
        private Coords3 _position;
        private Vector_3 _richtung;
        private double _überströmungInM3ProH;

        #region IDHCIObjUeberstroemungsDaten Members
        /// <summary>
        /// Only X and Y are exposed; the Z part of the position is never read or set.
        /// </summary>
        public double XPosition => _position.X;

        public double YPosition => _position.Y;

        public double XRichtung => _richtung.X;

        public double YRichtung => _richtung.Y;


        public double ÜberströmungInM3ProH
        {
            get => _überströmungInM3ProH;

            set => _überströmungInM3ProH = value;
        }

        #endregion

        public override void Store(BinaryWriter bw)
        {
        }

        // Load
        public override void Load(BinaryReader br)
        {
            _position.X = br.ReadDouble();
            _position.Y = br.ReadDouble();
            // The direction values pass through float, so they keep only single precision.
            _richtung.X = (float)br.ReadDouble();
            _richtung.Y = (float)br.ReadDouble();

            _überströmungInM3ProH = br.ReadDouble();
        }
    }
}
