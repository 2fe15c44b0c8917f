/*
 * Holds one floor-crossing marker of a pipe segment: its point, layer, segment handle, the
 * segment's start and end Z, and a CrossingDirection. CrossingDirection is the only state that
 * changes after construction. SetDurchgangsHandle attaches a second pipe handle, ToDurchgehend
 * turns a beginning or ending crossing into a pass-through one, and InverseDirection flips the
 * direction in place. The symbol insertion service reads CrossingDirection to pick the symbol, so
 * these mutators must run before the symbol is chosen.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung
{
    using Teigha.Geometry;

    public class CrossingArrow
    {
        public CrossingArrow(CrossingDirection crossingDirection, Point3d crossingPoint, string layer, string handle, double zstart, double zend)
        {
            this.CrossingDirection = crossingDirection;
            this.CrossingPoint = crossingPoint;
            Layer = layer;
            Handle = handle;
            Zstart = zstart;
            Zend = zend;
        }

        /// <summary>
        /// Startkoordinate Z des Rohrsegments
        /// </summary>
        public double Zstart { get; }

        /// <summary>
        /// Endkoordinate Z des Rohrsegments
        /// </summary>
        public double Zend { get; }

        public CrossingDirection CrossingDirection { get; private set; }

        public Point3d CrossingPoint { get; }

        public string Layer { get; }

        public string Handle { get; }
        /// <summary>
        /// Optional second pipe handle. It stays null until SetDurchgangsHandle is called, and it
        /// is copied to the symbol's second pipe handle only when non-empty.
        /// </summary>
        public string DurchgangsHandle { get; private set; }

        public void SetDurchgangsHandle(string durchgangsHandle)
        {
            this.DurchgangsHandle = durchgangsHandle;
        }

        public void ToDurchgehend()
        {
            // Pass-through values return unchanged. AnfangNachOben and EndendVonUnten become
            // DurchgangNachOben, and AnfangNachUnten and EndendVonOben become DurchgangNachUnten.
            switch (this.CrossingDirection)
            {
                case CrossingDirection.DurchgangNachOben:
                case CrossingDirection.DurchgangNachUnten:
                    return;
                case CrossingDirection.AnfangNachOben:
                    this.CrossingDirection = CrossingDirection.DurchgangNachOben;
                    break;
                case CrossingDirection.AnfangNachUnten:
                    this.CrossingDirection = CrossingDirection.DurchgangNachUnten;
                    break;
                case CrossingDirection.EndendVonOben:
                    this.CrossingDirection = CrossingDirection.DurchgangNachUnten;
                    break;
                case CrossingDirection.EndendVonUnten:
                    this.CrossingDirection = CrossingDirection.DurchgangNachOben;
                    break;
            }
        }

        public void InverseDirection()
        {
            // Each value maps to its counterpart: AnfangNachOben and EndendVonOben swap,
            // AnfangNachUnten and EndendVonUnten swap, and the two Durchgang values swap, so
            // calling it twice restores the original direction.
            switch (this.CrossingDirection)
            {
                case CrossingDirection.AnfangNachOben:
                    this.CrossingDirection = CrossingDirection.EndendVonOben;
                    break;
                case CrossingDirection.AnfangNachUnten:
                    this.CrossingDirection = CrossingDirection.EndendVonUnten;
                    break;
                case CrossingDirection.EndendVonOben:
                    this.CrossingDirection = CrossingDirection.AnfangNachOben;
                    break;
                case CrossingDirection.EndendVonUnten:
                    this.CrossingDirection = CrossingDirection.AnfangNachUnten;
                    break;
                case CrossingDirection.DurchgangNachOben:
                    this.CrossingDirection = CrossingDirection.DurchgangNachUnten;
                    break;
                case CrossingDirection.DurchgangNachUnten:
                    this.CrossingDirection = CrossingDirection.DurchgangNachOben;
                    break;
            }
        }
    }
}
