/*
 * Returns the help text for a command, looked up by its registration string.
 */
namespace Talrovel.Studio.Engine.Contracts.UserInterface
{
    public interface IHelpContentProvider
    {
        string GetCommandHelpText(string commandRegistrationString);
    }
}
