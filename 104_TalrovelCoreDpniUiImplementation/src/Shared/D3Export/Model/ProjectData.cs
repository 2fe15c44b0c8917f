/*
 * Plain export data for the project: name, number, address and a geographic position.
 */
namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model
{
    /// <summary>The project's cover sheet and site, as exported.</summary>
    public class ProjectData
    {
        public string Name { get; set; }

        public string Number { get; set; }

        public string Street { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        /// <summary>
        /// The JSON exporter skips null values, so a project without coordinates writes no
        /// GeoCoordinate.
        /// </summary>
        public GeoCoordinate GeoCoordinate { get; set; }
    }

    public class GeoCoordinate
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
