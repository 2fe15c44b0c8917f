/*
 * Read-only version string and user, application, Dpni core, program data and private documents
 * directory paths.
 */
namespace Talrovel.Core.Calculation.Contracts
{
    public interface ITalrovelApplicationData
    {
        string ApplicationVersion { get; }
        string UserConfigDirectory { get; }
        string ApplicationConfigDirectory { get; }
        string DpniCoreDirectory { get; }
        string ProgramDataDirectory { get; }
        string PrivateDocumentsDirectory { get; }
    }
}
