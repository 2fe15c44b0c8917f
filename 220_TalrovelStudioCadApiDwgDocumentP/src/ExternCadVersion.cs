using System;
using System.IO;
using Microsoft.Win32;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  /// <summary>
  /// A CAD system installed beside the studio (one entry of CadSystemConstants). It counts as installed when its
  /// release key (CadRegistryPath\RegistryKey, e.g. Software\Autodesk\AutoCAD\R17.0) stands in the machine's
  /// registry; the program folder is the AcadLocation value of a product key below it.
  /// </summary>
  public class ExternCadVersion : CadVersion
  {
    private string ReleaseKeyPath => CadRegistryPath + @"\" + RegistryKey;

    public override bool IsInstalled()
    {
      using (var key = Registry.LocalMachine.OpenSubKey(ReleaseKeyPath))
        return key != null;
    }

    /// <summary>
    /// The path of the CAD program's executable, or null when no product key of the release names an existing one.
    /// </summary>
    public string TryGetCadExePath(CadType cadType)
    {
      using (var releaseKey = Registry.LocalMachine.OpenSubKey(ReleaseKeyPath))
      {
        if (releaseKey == null)
          return null;

        foreach (var productName in releaseKey.GetSubKeyNames())
        {
          using (var productKey = releaseKey.OpenSubKey(productName))
          {
            var location = productKey?.GetValue("AcadLocation") as string;
            if (string.IsNullOrEmpty(location))
              continue;

            var exePath = Path.Combine(location, cadType == CadType.AutoCad ? "acad.exe" : Name + ".exe");
            if (File.Exists(exePath))
              return exePath;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// An external CAD system is driven over COM (AppProgID) with the studio's add-in (ArxFile) loaded into it; the
    /// application class that does this stands in no part, so the drawing is not opened in it.
    /// </summary>
    public override ICadApplication CreateAndStartApplication(string fileName)
    {
      throw new NotSupportedException($"'{DisplayName}' ({CadExePath}) kann von hier aus nicht gestartet werden.");
    }
  }
}
