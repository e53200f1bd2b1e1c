using System.Reflection;

[assembly: AssemblyTitle("MapJob-V20-64")]
[assembly: AssemblyDescription("MapJob-V20-64")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("zaldeZo 869")]
[assembly: AssemblyProduct("MapJob-V20-64")]
[assembly: AssemblyCopyright("Copyright © ZALDEZO 2017")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyVersion("20.64.0.30687")]
[assembly: AssemblyFileVersion("20.64.1.30687")]
[assembly: AssemblyInformationalVersion("")]
[assembly: AssemblyDelaySign(false)]
