using System.Reflection;

[assembly: AssemblyTitle("IgssUpdateStarter")]
[assembly: AssemblyProduct("IGSS")]
[assembly: AssemblyVersion("8.0.0.0")]
// The starter goes on only as an 8.0 build (UpdaterStarter.ReadConfig); the fourth part is the
// build number the update service compares.
[assembly: AssemblyFileVersion("8.0.0.1")]
