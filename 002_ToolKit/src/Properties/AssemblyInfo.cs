using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("ToolKit")]
[assembly: AssemblyProduct("Tool Kit")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: ComVisible(false)]
