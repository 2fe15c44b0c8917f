/*
 * The sortiment client in both forms, blocking and task-based.
 */
namespace Talrovel.ralmeria.Export.Api
{
    internal interface ISortimentApi : ISortimentApiSync, ISortimentApiAsync
    {
    }
}
