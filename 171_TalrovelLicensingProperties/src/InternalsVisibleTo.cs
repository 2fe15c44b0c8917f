using System.Runtime.CompilerServices;

// The tests read licence files they make, in their own folder, through the file-name constructor.
[assembly: InternalsVisibleTo("Licensing.Tests")]
