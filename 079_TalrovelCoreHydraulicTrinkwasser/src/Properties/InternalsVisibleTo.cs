using System.Runtime.CompilerServices;

// The pipe sizing search (internal) is tested on a small network.
[assembly: InternalsVisibleTo("Trinkwasser.Tests")]
// The drinking-water kernel (165) registers the internal services and hands the norm flow repository on.
[assembly: InternalsVisibleTo("Talrovel.Core.Hydraulic.Trinkwasser.Kernel")]
