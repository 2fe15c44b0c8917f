/*
 * Whether nothing happens, something is created, or it is updated.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement
{
    public enum UpdateType
    {
        None,
        Create,
        Update
    }
}
