namespace Talrovel.Core.Hydraulic.Teilstrecken.Exceptions
{
    public partial class InvalidTeilstreckenException
    {
        /// <summary>
        /// Whether the planner may delete the reported sections (as InvalidBauteilException's
        /// CanDeleteBauteil for parts); set by the wastewater vent section check (209).
        /// </summary>
        public bool CanDeleteTeilstrecken { get; set; }
    }
}
