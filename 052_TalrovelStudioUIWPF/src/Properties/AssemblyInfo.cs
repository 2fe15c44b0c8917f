using System.Runtime.CompilerServices;

// The shell's start (its command line) is tested through the internal classes that join it.
[assembly: InternalsVisibleTo("StudioShell.Tests")]

// The engine finds the shell's commands (CloseProject, EditProjectData, ...) in marked assemblies.
[assembly: Talrovel.Studio.TalrovelAssembly]
