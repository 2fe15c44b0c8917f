/*
 * Declares a project-opening wizard whose single Execute call returns a string.
 */
namespace Talrovel.Studio.Engine.Contracts.UserInterface
{
    public interface IOpenProjectWizard
    {
        string Execute();
    }
}
