/*
 * One installed CalHydra program: the name it is registered under, its file version and the path of
 * its executable, which CalHydraApplicationFactory starts. The version dialog lists it by ToString.
 */
using System;

namespace Talrovel.Api.CalHydra.VersionSelector
{
    public class CalHydraVersion
    {
        public CalHydraVersion(string name, Version version, string fileName)
        {
            Name = name;
            Version = version;
            FileName = fileName;
        }

        public string Name { get; }

        public Version Version { get; }

        public string FileName { get; }

        public override string ToString() => $"{Name} - [{Version}]";
    }
}
