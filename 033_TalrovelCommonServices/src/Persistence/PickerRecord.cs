using Talrovel.Common.Services.Contracts.Persistence;

namespace Talrovel.Common.Services.Persistence
{
    /// <summary>
    /// One value read by XmlPickerDataRepository, with the id of the type it belongs to.
    /// </summary>
    public class PickerRecord : IPickerRecord
    {
        public string TypeId { get; set; }
        public string HerstellerId { get; set; }
        public string Derivate { get; set; }
        public string Key { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
    }
}
