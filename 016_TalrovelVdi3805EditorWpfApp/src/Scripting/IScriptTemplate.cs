/*
 * Defines the contract that a compiled script class implements to compute a value from a record.
 */
namespace Talrovel.Vdi3805.Editor.WpfApp.Scripting
{
    public interface IScriptTemplate
    {
        object Execute(object record);
    }
}
