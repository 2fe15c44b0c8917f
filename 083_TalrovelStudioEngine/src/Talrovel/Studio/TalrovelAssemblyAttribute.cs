using System;

// The engine's own commands, quick fixes and tool views are found through this mark.
[assembly: Talrovel.Studio.TalrovelAssembly]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Engine.Tests")]

namespace Talrovel.Studio
{
    /// <summary>
    /// Marks an assembly of the suite: the studio scans only marked assemblies that are loaded for
    /// commands (CommandInterpreter), quick fixes (QuickFixRegistrator), tool views and global resources.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class TalrovelAssemblyAttribute : Attribute
    {
    }
}
