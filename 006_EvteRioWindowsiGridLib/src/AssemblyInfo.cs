using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("4.6.0.0")]
