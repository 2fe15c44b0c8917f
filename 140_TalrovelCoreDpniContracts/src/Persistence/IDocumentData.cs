/*
 * Declares a document-data contract with one settable ManufacturerId string.
 */
namespace Talrovel.Core.Dpni.Contracts.Persistence
{
    public interface IDocumentData
    {
        string ManufacturerId { get; set; }
    }
}
