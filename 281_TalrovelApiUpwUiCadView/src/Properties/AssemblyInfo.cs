using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("UpwUi.Tests")]
