using System.Reflection;
using System.Runtime.InteropServices;

// General information about RainbowDock.exe. The update check (AutoLoginHandlerClass) compares
// AssemblyVersion with the four-part System.Version read from the update server's version file;
// the login request and the settings page show the same version.
[assembly: AssemblyTitle("RainbowDock")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("RainbowDock")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
