/*
 * Data holder for a placed symbol: identifier, drawing handle, insertion point and feature flags,
 * plus the list of its connection points.
 */
using System.Collections.Generic;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class CntComponent : CntBase
    {
        public CntComponent(string symbolId, string handle, bool istBuildInComponent, Point3d insertionPoint)
        {
            this.SymbolId = symbolId;
            Handle = handle;
            this.IstBuildInComponent = istBuildInComponent;
            this.InsertionPoint = insertionPoint;
        }

        public string SymbolId { get; }

        public string Handle { get; }

        /// <summary>
        /// Not set by the constructor, so it stays null until assigned;
        /// CntRoomExtensions.HasAnyComponentThatAcceptsLayer needs it set on every component that
        /// is not built in.
        /// </summary>
        public List<CntComponentConnection> ComponentConnections { get; set; }

        public bool IstBuildInComponent { get; set; }

        public bool IstBodengleich { get; set; }

        public bool IstTrinkwassererwärmer { get; set; }

        public bool IstDoppeldosenKompatibel { get; set; }

        public bool IstThermotrennerKompatibel { get; set; }

        public bool IstHygienischOptimierbar { get; set; }

        public Point3d InsertionPoint { get; }
    }
}
