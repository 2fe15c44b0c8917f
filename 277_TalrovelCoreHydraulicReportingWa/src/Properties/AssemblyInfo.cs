using System.Runtime.CompilerServices;

// The report generator is internal; the wastewater tests fill it from a designed drainage system.
[assembly: InternalsVisibleTo("Wastewater.Tests")]
