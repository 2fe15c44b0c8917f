/*
 * Finds the program data folder and the per-user configuration folder of an installation. The
 * program data path is resolved once and kept in a static field shared by all callers. It is tried
 * first as a registry value keyed by the installation id, then as Talrovel\<id> under common
 * application data, and last as a ProgramData folder found by walking up from this assembly's
 * directory. The Installations overloads build an InstallationInfo whose id is the product id and
 * call the InstallationInfo versions.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Messaging;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;
using Talrovel.Common;
using Microsoft.Win32;

namespace Talrovel.Common.Installation
{
  public static class ApplicationFolderPathes
  {
    private static string _programData;

    public static string GetProgramDataPath(this InstallationInfo installationInfo)
    {
      // Skipped once a path is cached, so a later call with another installation gets the first
      // result. With null info only the assembly walk below runs.
      if (ApplicationFolderPathes._programData == null && installationInfo != null)
      {
        ApplicationFolderPathes._programData = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Talrovel\\STUDIO\\Settings\\" + installationInfo.Installation.Id, "ProgramData", (object) null)?.ToString();
        if (ApplicationFolderPathes._programData == null)
        {
          string path2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Talrovel", installationInfo.Installation.Id);
          if (Directory.Exists(path2))
            ApplicationFolderPathes._programData = path2;
        }
      }
      if (ApplicationFolderPathes._programData == null)
      {
        string directoryName = Path.GetDirectoryName(typeof (ApplicationFolderPathes).Assembly.Location);
        string path2 = "ProgramData";
        // Starting from C:\App\bin, this tries C:\App\bin\ProgramData, then C:\App\ProgramData,
        // and so on upward. It throws once GetDirectoryName returns null above the root.
        for (; !Directory.Exists(Path.Combine(directoryName, path2)); directoryName = Path.GetDirectoryName(directoryName) ?? throw new DirectoryNotFoundException(path2))
          ;
        ApplicationFolderPathes._programData = Path.GetFullPath(Path.Combine(directoryName, path2));
      }
      return ApplicationFolderPathes._programData;
    }

    public static string GetProgramDataPath(this Installations installations) =>
      ApplicationFolderPathes.GetProgramDataPath(ApplicationFolderPathes.ToInstallationInfo(installations));

    public static string GetUserConfigurationDirectory(this Installations installations) =>
      ApplicationFolderPathes.GetUserConfigurationDirectory(ApplicationFolderPathes.ToInstallationInfo(installations));

    /// <summary>The folders of a set of installations are those of its product id.</summary>
    private static InstallationInfo ToInstallationInfo(Installations installations) =>
      installations == null ? null : new InstallationInfo { Installation = { Id = installations.ProductId } };

    public static string GetUserConfigurationDirectory(
      this InstallationInfo installationInfo)
    {
      Version version = typeof (ApplicationFolderPathes).Assembly.GetName().Version;
      string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talrovel", installationInfo.Installation.Id, string.Format("{0}.{1}", (object) version.Major, (object) version.Minor));
      if (!Directory.Exists(path))
        Directory.CreateDirectory(path);
      return path;
    }
  }
}
