/*
 * Contract listing the application's directories as strings. These include install, configuration,
 * demo, documents, help, temp and user configuration directories. Only ProgramData and
 * ProjectDirectory can be set; all others are read-only.
 */
namespace Talrovel.Studio.Engine.Infos
{
    using Talrovel.Common.UiServices;

    public interface IApplicationFolders
    {
        string ApplicationDirectory { get; }
        string ConfigDirectory { get; }
        string DemoProjectDirectory { get; }
        string PublicDocuments { get; }
        string PrivateDocuments { get; }
        string HelpFileDirectory { get; }
        string ProgramData { get; set; }
        string ProjectConfigDirectory { get; }
        string ProjectDirectory { get; set; }
        string TempDirectory { get; }
        string UserConfigDirectory { get; }
    }
}
