/*
 * Declares a contract whose Show method receives a section name string.
 */
namespace Talrovel.Core.Printing.Contracts
{
    public interface IConfigurationEditor
    {
        void Show(string section);
    }
}
