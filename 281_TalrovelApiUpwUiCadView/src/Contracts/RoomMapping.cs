using VectorDraw.Professional.vdFigures;

namespace Talrovel.Api.Upw.Ui.Contracts
{
    /// <summary>
    /// A drawn room: its polyline handle and figure, the UPW room and its floor and roof heights.
    /// </summary>
    internal class RoomMapping
    {
        public RoomMapping(string handle, vdPolyline figure, UpwRoom upwRoom, double floorHeight, double roofHeight)
        {
            Handle = handle;
            Figure = figure;
            UpwRoom = upwRoom;
            FloorHeight = floorHeight;
            RoofHeight = roofHeight;
        }

        public string Handle { get; }
        public vdPolyline Figure { get; }
        public UpwRoom UpwRoom { get; }
        public double FloorHeight { get; }
        public double RoofHeight { get; }
    }
}
