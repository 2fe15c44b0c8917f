/*
 * Builds the individual drain connection paths for the component connections left and right of a
 * side connection. Each unconnected component connection starts a path and is dropped vertically
 * to a target height of bottom + Verzug + FaseLength. A bevel of FaseLength toward the side
 * connection is then appended, so the path ends Verzug above the bottom. When the drop or the
 * bevel cannot be built, a warning is added to the shared Messages list and that path is left out
 * of the result. Center connections are passed through as single points without this shaping.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public abstract class AbwasserVerzugsAnschlussStrategy : VerzugsAnschlussStrategyBase
    {
        protected AbwasserVerzugsAnschlussStrategy(RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {
            // Both values are the configured figures divided by 100; the warnings multiply them
            // back by 100 and show them as cm. The 100d literal keeps the division in floating
            // point even if the configured values are integers.
            FaseLength = rbzConfig.Abwasser.Allgemein.FaseLength / 100d;
            Verzug = rbzConfig.Abwasser.Allgemein.Verzug / 100d;
        }

        public double FaseLength { get; set; }

        public double Verzug { get; }

        public override List<CntPathPoint> GetLeftEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom)
        {
            var leanschlussPaths = new List<CntPathPoint>();

            // Only connections not yet flagged IsConnected are used, so a connection handled by an
            // earlier call is not picked up again.
            var cntComponentConnections = sideConnectionInfo.CntLeftSideConnections.Where(c => !c.IsConnected).ToList();

            var position = sideConnectionInfo.CntSideConnection.Position;

            if (cntComponentConnections.Any())
            {
                foreach (var componentConnection in cntComponentConnections)
                {
                    var path = new CntPathPoint(componentConnection.Position, componentConnection.Layer);
                    leanschlussPaths.Add(path);
                    // The flag is set before the height and bevel checks below, so it is set even
                    // when the path is later removed.
                    componentConnection.IsConnected = true;

                    var linkedPath = path;

                    // Example: Verzug 0.05, FaseLength 0.1 and bottom 0 give a target of 0.15;
                    // after the bevel the path ends at 0.05, exactly Verzug above the bottom.
                    var yPos = this.Verzug + bottomYposition + this.FaseLength;

                    // A connection already within tolerance of the target height gets no vertical
                    // segment and bevels from its own point.
                    if (Math.Abs(yPos - path.Position.Y) >= CntBase.Tolerance)
                    {

                        // A target at or above the connection means the path would have to rise,
                        // so the connection is reported and skipped.
                        if (yPos >= path.Position.Y)
                        {
                            var formattedVerzug = Math.Round(this.Verzug * 100, 0);

                            Messages.Add(
                                new RbzMessage(
                                    DitaTextFactory.RBZ_BauteilVerteillleitung(
                                    Länge.FromCm(formattedVerzug).GetGlobalDisplayStringInCm()
                                    ),
                                    componentConnection.LineHandle, MessageLevel.Warning)
                                    );
                            // The path was already added above, so it must be removed before
                            // skipping to the next connection.
                            leanschlussPaths.Remove(path);
                            continue;
                        }

                        // The bevel must start at the end of the vertical segment, so linkedPath
                        // now points to the moved point.
                        linkedPath = path.LinkVerticalMovedTo(yPos);
                    }

                    // The bevel goes +FaseLength in X, so its end must stay strictly left of the
                    // side connection. Example: connection X 1.45, FaseLength 0.1, side X 1.5
                    // gives 1.55, which is too far, while X 1.0 gives 1.1, which is fine.
                    if (linkedPath.Position.X + this.FaseLength > position.X
                        || Math.Abs(linkedPath.Position.X + this.FaseLength - position.X) < CntBase.Tolerance)
                    {
                        var formattedFase = Math.Round(this.FaseLength * 100, 0);

                        Messages.Add(
                            new RbzMessage(
                                DitaTextFactory.RBZ_BauteilFase(
                                    Länge.FromCm(formattedFase).GetGlobalDisplayStringInCm()),
                                    componentConnection.LineHandle, MessageLevel.Warning)
                                    );

                        // Removing the start point drops the whole chain, including any vertical
                        // segment already linked to it.
                        leanschlussPaths.Remove(path);
                    }
                    else
                    {
                        // Offset (+FaseLength, -FaseLength): a 45-degree step toward the side
                        // connection on its left and downward.
                        linkedPath.LinkMovedBy(this.FaseLength, -1 * FaseLength);
                    }
                }
            }

            return leanschlussPaths;
        }

        public override List<CntPathPoint> GetCenterEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom)
        {
            var einzelAnschluss = new List<CntPathPoint>();
            // Unlike the left and right sides, center connections are neither moved nor flagged
            // IsConnected.
            var cntComponentConnections = sideConnectionInfo.CntCenterSideConnections.Where(c => !c.IsConnected).ToList();

            if (cntComponentConnections.Any())
            {
                foreach (var componentConnection in cntComponentConnections)
                {
                    var path = new CntPathPoint(componentConnection.Position, componentConnection.Layer);
                    einzelAnschluss.Add(path);
                }
            }

            return einzelAnschluss;
        }

        public override List<CntPathPoint> GetRightEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom)
        {
            var leanschlussPaths = new List<CntPathPoint>();

            // Mirror of the left side: the same drop to the target height, but the bevel runs in
            // the negative X direction.
            var cntComponentConnections = sideConnectionInfo.CntRightSideConnections.Where(c => !c.IsConnected).ToList();

            var position = sideConnectionInfo.CntSideConnection.Position;

            if (cntComponentConnections.Any())
            {
                foreach (var componentConnection in cntComponentConnections)
                {
                    var path = new CntPathPoint(componentConnection.Position, componentConnection.Layer);
                    leanschlussPaths.Add(path);
                    componentConnection.IsConnected = true;

                    var linkedPath = path;

                    var yPos = this.Verzug + bottomYposition + this.FaseLength;

                    if (Math.Abs(yPos - path.Position.Y) >= CntBase.Tolerance)
                    {

                        if (yPos >= path.Position.Y)
                        {
                            var formattedVerzug = Math.Round(this.Verzug * 100, 0);

                            Messages.Add(
                                new RbzMessage(
                                    DitaTextFactory.RBZ_BauteilVerteillleitung(
                                        Länge.FromCm(formattedVerzug).GetGlobalDisplayStringInCm()
                                        ),
                                    componentConnection.LineHandle, MessageLevel.Warning)
                                    );
                            leanschlussPaths.Remove(path);
                            continue;
                        }

                        linkedPath = path.LinkVerticalMovedTo(yPos);
                    }

                    // The bevel end must stay strictly right of the side connection X; landing
                    // within tolerance of it also counts as a failure.
                    if (linkedPath.Position.X - this.FaseLength < position.X
                        || Math.Abs(linkedPath.Position.X - this.FaseLength - position.X) < CntBase.Tolerance)
                    {
                        var formattedFase = Math.Round(this.FaseLength * 100, 0);

                        Messages.Add(
                            new RbzMessage(
                                DitaTextFactory.RBZ_BauteilFase(
                                    Länge.FromCm(formattedFase).GetGlobalDisplayStringInCm()),
                                    componentConnection.LineHandle, MessageLevel.Warning)
                                    );

                        leanschlussPaths.Remove(path);
                    }
                    else
                    {
                        // Offset (-FaseLength, -FaseLength) steps left toward the side connection
                        // and downward.
                        linkedPath.LinkMovedBy(-this.FaseLength, -1 * FaseLength);
                    }
                }
            }

            return leanschlussPaths;
        }
    }
}
