using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("TALRANIA.Tests")]
