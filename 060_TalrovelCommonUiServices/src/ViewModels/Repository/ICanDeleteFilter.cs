/*
 * A per-record check of whether a record may be deleted, contravariant in the record type.
 */
namespace Talrovel.Common.UiServices.ViewModels.Repository
{
  public interface ICanDeleteFilter<in TRecordType>
  {
    bool CanDelete(TRecordType record);
  }
}
