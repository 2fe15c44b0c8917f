/*
 * Turns drawing components into typed tree nodes and attaches the hydraulic result component whose
 * handle matches the drawing id. CreateNode checks the symbol id in a fixed order: an exact
 * "PipeSegment" gives a line node, then "DACH" a roof-drain node, then "UNTERBRECHUNG" a
 * section-divider node, and anything else a plain component node. A symbol containing both "DACH"
 * and "UNTERBRECHUNG" therefore becomes a roof-drain node. Line and divider nodes get a delta from
 * their connection positions; the other nodes get zero.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components;
using Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Upw;
using System.Linq;

namespace Talrovel.Core.Isometric.Model
{
    public class IsoTreeNodeFactory
    {
        private readonly CalculationResult _calculationResult;

        public IsoTreeNodeFactory(CalculationResult calculationResult)
        {
            _calculationResult = calculationResult;
        }

        private Component GetCalculatedComponent(UpwComponent upwComponent)
        {
            // Returns the first hydraulic component whose handle equals the drawing id, or null
            // when none matches.
            return _calculationResult.Components.FirstOrDefault(c => c.BauteilHandle.Value == upwComponent.Id);
        }

        public IsoTreeNodeStartbauteil CreateStartBauteilNode(UpwComponent upwComponent, string cadHandle)
        {
            Component calculatedComponent = GetCalculatedComponent(upwComponent);

            return new IsoTreeNodeStartbauteil(new Core.BauteilLibrary.Model.ComponentId(upwComponent.SymbolId),
                cadHandle,
                calculatedComponent,
                TryGetÜbergangsNennweite(calculatedComponent));
        }

        /// <summary>
        /// Only a Teilfüllungsübergang supplies a transition diameter. Any other component, or
        /// null, gives null.
        /// </summary>
        private int? TryGetÜbergangsNennweite(Component component)
        {
            if (component is Teilfüllungsübergang t)
            {
                return t.ÜbergangsNennweite;
            }

            return null;
        }

        public IsoTreeNode CreateNode(UpwComponent upwComponent, Vec3d startPosition)
        {
            // Equals is ordinal and case-sensitive, so "PIPESEGMENT" does not match here.
            if (upwComponent.SymbolId.Equals("PipeSegment"))
            {
                return CreateLineNode(upwComponent, startPosition);
            }

            Component calculatedComponent = GetCalculatedComponent(upwComponent);

            if (IsDachablauf(upwComponent))
            {
                return new IsoTreeNodeDachablauf(new Core.BauteilLibrary.Model.ComponentId(upwComponent.SymbolId),
                   upwComponent.Id,
                   calculatedComponent,
                   ToVec3d(upwComponent.Connections.First().Position));
            }

            if (IsTeilstreckenTeiler(upwComponent))
            {
                return new IsoTreeNodeTeilstreckenTeiler(new Core.BauteilLibrary.Model.ComponentId(upwComponent.SymbolId),
                    upwComponent.Id,
                    calculatedComponent,
                    ToVec3d(upwComponent.Connections.First().Position),
                    ToVec3d(upwComponent.Connections.Last().Position));

            }

            return new IsoTreeNodeComponent(new Core.BauteilLibrary.Model.ComponentId(upwComponent.SymbolId),
                upwComponent.Id,
                calculatedComponent,
                startPosition);
        }

        private static bool IsTeilstreckenTeiler(UpwComponent upwComponent)
        {
            if (upwComponent.SymbolId.Contains("UNTERBRECHUNG"))
            {
                return true;
            }

            return false;
        }

        private static bool IsDachablauf(UpwComponent upwComponent)
        {
            return upwComponent.SymbolId.Contains("DACH");
        }

        private IsoTreeNodeLine CreateLineNode(UpwComponent upwComponent, Vec3d startPosition)
        {
            var a = ToVec3d(upwComponent.Connections.First().Position);
            var b = ToVec3d(upwComponent.Connections.Last().Position);

            // The delta points away from the end nearest startPosition. With a=(0,0,0), b=(2,0,0)
            // and start (0,0,0), the squared distances 0 < 4 give b−a=(2,0,0); with start at b it
            // is a−b=(−2,0,0). Equal distances also give a−b.
            var delta = (startPosition - a).Length2 < (startPosition - b).Length2 ? b - a : a - b;

            var calculatedComponent = GetCalculatedComponent(upwComponent);

            return new IsoTreeNodeLine(new Core.BauteilLibrary.Model.ComponentId(upwComponent.SymbolId),
                upwComponent.Id,
                calculatedComponent,
                delta);
        }

        private static Vec3d ToVec3d(UpwPosition p) => new Vec3d(p.X, p.Y, p.Z);
    }
}
