using System.Reflection;

[assembly: AssemblyTitle("GetCanon")]
[assembly: AssemblyProduct("GetCanon")]
[assembly: AssemblyVersion("1.0.0.0")]
