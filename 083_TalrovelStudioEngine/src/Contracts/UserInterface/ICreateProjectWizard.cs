/*
 * Declares a project-creation wizard that is started by one call and returns nothing.
 */
namespace Talrovel.Studio.Engine.Contracts.UserInterface
{
    public interface ICreateProjectWizard
    {
        void Execute();
    }
}
