/*
 * Declares an editor contract whose Show receives the canEditPostleitzahl flag and returns a bool.
 */
namespace Talrovel.Core.Printing.Contracts
{
    public interface IProjektDeckblattEditor
    {
        bool Show(bool canEditPostleitzahl);
    }
}
