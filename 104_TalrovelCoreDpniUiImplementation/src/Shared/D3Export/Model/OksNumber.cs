/*
 * Export data for one room; the CSV exporter finds it by Id from a component's OksNumberId and
 * writes its building, floor and room names.
 */
namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model
{
    /// <summary>A room (OKS number) with its floor and building.</summary>
    public class OksNumber
    {
        public string Id { get; set; }

        public int BuildingNumber { get; set; }

        public string BuildingName { get; set; }

        public int FloorNumber { get; set; }

        public string FloorName { get; set; }

        public string RoomNumber { get; set; }

        public string RoomName { get; set; }
    }
}
