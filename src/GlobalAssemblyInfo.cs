using System.Reflection;
using System.Runtime.InteropServices;
[assembly: AssemblyProductAttribute("Ellalin Metrology Client")]
[assembly: AssemblyTitleAttribute("Ellalin.Metrology.Motion.Interfaces")]
[assembly: AssemblyCompanyAttribute("Ellalin Corporation")]
[assembly: AssemblyDescriptionAttribute("Ellalin.Metrology.Motion.Interfaces")]
[assembly: AssemblyCopyrightAttribute("Copyright \u00A9 2008 Ellalin Corporation")]

[assembly: ComVisibleAttribute(false)]
[assembly: AssemblyVersionAttribute("2.0.0.17787")]
[assembly: AssemblyFileVersionAttribute("2.0.0.17787")]
[assembly: AssemblyInformationalVersionAttribute("2.0.0.17787")]
[assembly: AssemblyConfigurationAttribute("DEBUG")]
