namespace Talrovel.Material.GeodeticHeight
{
    /// <summary>
    /// The highest geodetic height a manufacturer allows for one pipe system, in metres.
    /// </summary>
    public class PipeSystemMaxHeight
    {
        public string PipeSystemId { get; set; }

        public string PipeSystemDisplayName { get; set; }

        public string ManufacturerReference { get; set; }

        public double MaxHeight { get; set; }
    }
}
