/*
 * A per-record check of whether a record may be renamed, contravariant in the record type.
 */
namespace Talrovel.Common.UiServices.ViewModels.Repository
{
  public interface ICanRenameFilter<in TRecordType>
  {
    bool CanRename(TRecordType record);
  }
}
