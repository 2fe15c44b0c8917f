/*
 * Defines the plain record that XML serialization writes and reads for one mapping entry, with
 * four string properties.
 */
namespace Talrovel.Labeling.Data.Types
{
    public class ParameterMappingItem
    {
        #region Properties

        public string BeschriftungsBauteilKlasse { get; set; }
        public string BeschriftungBauteilMerkmal { get; set; }
        public string RevitParameter { get; set; }
        public string Id { get; set; }

        #endregion
    }
}
