/*
 * Edits one object or an array of objects. In the nullable context, title and description are the
 * only references allowed to be null.
 */
#nullable enable
namespace Talrovel.Common.UiServices.StandardDialogs
{
  public interface IPropertyDialog
  {
    void EditObject(object obj, string? title = null, string? description = null);

    void EditObjects(object[] objects, string? title = null, string? description = null);
  }
}
