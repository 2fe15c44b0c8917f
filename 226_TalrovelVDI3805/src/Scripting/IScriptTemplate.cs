/*
 * Runs a script on a record and returns its result.
 */
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Scripting
{
    public interface IScriptTemplate
    {
        object Execute(object record);
    }
}
