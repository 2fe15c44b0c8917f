/*
 * Checks that component connections on the main layers do not lie too close to the room's side
 * connections. Connection X is compared with the X of the top and bottom side connections, and
 * connection Y with the Y of the left and right side connections. Each check warns once per
 * offending component and appends its messages to the caller's list. The result is true only when
 * neither check found anything. The warnings collect in a field that is reset at the start of each
 * call, so calls on one instance share that state.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

internal class StrangPositionValidator
{
    /// <summary>
    /// The comparison is strictly less than, so a gap of exactly this value is not a collision.
    /// </summary>
    private const double CollisionDistance = 0.05;
    private List<RbzMessage> _internalMessages = [];

    public bool ValidateTwStrangPositions(CntRoom cntRoom, List<RbzMessage> globalMessages)
    {
        // The reset keeps an earlier call's warnings from being reported again or affecting the
        // return value.
        this._internalMessages = [];
        this.ValidateVerticalStrangPositions(cntRoom);
        this.ValidateHorizontalStrangPositions(cntRoom);
        globalMessages.AddRange(this._internalMessages);
        // True only when this call produced no warnings. Entries already in globalMessages before
        // the call do not count.
        return !this._internalMessages.Any();
    }

    private void ValidateVerticalStrangPositions(CntRoom cntRoom)
    {
        var allCntComponents = cntRoom.CntComponents;
        // X positions of the bottom and top side connections. Component connections are compared
        // against these by X only.
        var anschlussXPositions = cntRoom.CntBottomSideConnections.Select(s => s.Position.X)
            .Concat(cntRoom.CntTopSideConnections.Select(s => s.Position.X))
            .ToArray();
        // A component with several colliding connections, or colliding on several layers, is
        // listed once and so gets one warning from this check.
        var invalidComponentHandles = new List<string>();

        // Every component is scanned once per layer, so a connection accepted by several layers is
        // tested again for each of them.
        foreach (var layer in CntLayers.TwMainLayers)
        {
            foreach (var component in allCntComponents)
            {
                var twComponentConnections = component.ComponentConnections;

                foreach (var cntConnection in twComponentConnections)
                {
                    if (cntConnection.IsAcceptedLayer(layer))
                    {
                        if (HasCollision(cntConnection.Position.X, anschlussXPositions))
                        {
                            var componentHandle = component.Handle;

                            if (!invalidComponentHandles.Contains(componentHandle))
                            {
                                invalidComponentHandles.Add(componentHandle);
                            }
                        }
                    }
                }
            }
        }

        // Warnings are added in the order the components were first found.
        foreach (var handle in invalidComponentHandles)
        {
            this._internalMessages.Add(new RbzMessage(DitaTextFactory.RBZ_VertikaleLeitungZuNaheAnAnschluss(), handle,
                MessageLevel.Warning));
        }
    }

    private void ValidateHorizontalStrangPositions(CntRoom cntRoom)
    {
        var allCntComponents = cntRoom.CntComponents;
        // Y positions of the left and right side connections, compared against component
        // connection Y.
        var anschlussYPositions = cntRoom.CntLeftSideConnections.Select(s => s.Position.Y)
            .Concat(cntRoom.CntRightSideConnections.Select(s => s.Position.Y)).ToArray();
        // This check dedups by handle separately, so one component can receive one warning here
        // and another from the vertical check.
        var invalidComponentHandles = new List<string>();

        foreach (var layer in CntLayers.TwMainLayers)
        {
            foreach (var component in allCntComponents)
            {
                var twComponentConnections = component.ComponentConnections;

                foreach (var cntConnection in twComponentConnections)
                {
                    if (cntConnection.IsAcceptedLayer(layer))
                    {
                        if (HasCollision(cntConnection.Position.Y, anschlussYPositions))
                        {
                            var componentHandle = component.Handle;

                            if (!invalidComponentHandles.Contains(componentHandle))
                            {
                                invalidComponentHandles.Add(componentHandle);
                            }
                        }
                    }
                }
            }
        }

        foreach (var handle in invalidComponentHandles)
        {
            this._internalMessages.Add(new RbzMessage(DitaTextFactory.RBZ_HorizontaleLeitungZuNaheAnAnschluss(),
                handle,
                MessageLevel.Warning));
        }
    }

    /// <summary>
    /// For example, position 1.00 against 0.97 and 2.0 collides, because the gap of 0.03 is under
    /// 0.05. Against 1.05 alone it does not. An empty array never collides.
    /// </summary>
    private bool HasCollision(double position, double[] distancePositions)
    {
        return distancePositions.Any(distancePosition =>
            Math.Abs(distancePosition - position) < CollisionDistance);
    }
}
