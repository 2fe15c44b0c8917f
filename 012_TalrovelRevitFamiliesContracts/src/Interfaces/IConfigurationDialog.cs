/*
 * The dialog that chooses culture and configuration of the family generation.
 */
namespace Talrovel.Revit.Families.Contracts.Interfaces
{
    public interface IConfigurationDialog
    {
        void Execute();
    }
}
