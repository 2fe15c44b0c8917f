/*
 * Finds the installed CalHydra programs the way the version selector of the suite does: each subkey
 * of HKLM\Software\Talrovel\CalHydra\Versions (32-bit view, and on a 64-bit system the 64-bit view
 * too) names a Path and an ExeName; an existing executable whose file version lies within the given
 * bounds is returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace Talrovel.Api.CalHydra.VersionSelector
{
    public static class CalHydraVersions
    {
        private const string VersionsKeyName = @"Software\Talrovel\CalHydra\Versions";

        public static IEnumerable<CalHydraVersion> GetVersions(Version minimalVersion, Version maximalVersion)
        {
            var views = Environment.Is64BitOperatingSystem
                ? new[] { RegistryView.Registry32, RegistryView.Registry64 }
                : new[] { RegistryView.Registry32 };

            foreach (var view in views)
            {
                using (var versionsKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view).OpenSubKey(VersionsKeyName))
                {
                    if (versionsKey == null)
                    {
                        continue;
                    }

                    foreach (var keyName in versionsKey.GetSubKeyNames())
                    {
                        using (var subKey = versionsKey.OpenSubKey(keyName))
                        {
                            var path = subKey?.GetValue("Path") as string;
                            var exeName = subKey?.GetValue("ExeName") as string;
                            if (path == null || exeName == null)
                            {
                                continue;
                            }

                            var fileName = Path.Combine(path, exeName);
                            if (!File.Exists(fileName)
                                || !Version.TryParse(FileVersionInfo.GetVersionInfo(fileName).FileVersion, out var version)
                                || version < minimalVersion || version > maximalVersion)
                            {
                                continue;
                            }

                            yield return new CalHydraVersion((string)subKey.GetValue("Name") ?? keyName, version, fileName);
                        }
                    }
                }
            }
        }
    }
}
