/*
 * Marks a data block type with a name and a major and minor version; Version combines the two, so
 * (2, 1) gives 2.1, and a negative part makes the Version constructor throw.
 */
using System;

namespace Talrovel.Core.IronPersistence.Data
{
    public class DataBlockDefinitionAttribute : Attribute
    {

        public DataBlockDefinitionAttribute(int majorVersion, int minorVersion, string name)
        {
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
            Name = name;
        }

        public int MajorVersion { get; }
        public int MinorVersion { get; }
        public string Name { get; }
        public Version Version => new Version(MajorVersion, MinorVersion);

    }
}
