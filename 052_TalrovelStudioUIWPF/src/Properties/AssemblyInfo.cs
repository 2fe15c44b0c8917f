using System.Runtime.CompilerServices;

// The shell's start (its command line) is tested through the internal classes that join it.
[assembly: InternalsVisibleTo("StudioShell.Tests")]
