using System.Runtime.CompilerServices;

// The pipe sizing search (internal) is tested on a small network.
[assembly: InternalsVisibleTo("Trinkwasser.Tests")]
