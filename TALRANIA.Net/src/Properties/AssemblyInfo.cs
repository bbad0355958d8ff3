using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Contoso iTrade ID")]
[assembly: AssemblyProduct("Contoso iTrade ID")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("TALRANIA.Tests")]
