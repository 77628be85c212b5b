using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Resources;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

[assembly: AssemblyTitle("EvteRio.Windows.iGridLib.iGrid")]
[assembly: AssemblyDescription("Fast, versatile, and full-featured WinForms grid.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("NS GarteNia Corporation.")]
[assembly: AssemblyProduct("EvteRio.Windows.iGridLib.iGrid")]
[assembly: AssemblyCopyright("Copyright (c) NS GarteNia Corporation.")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]		
[assembly: AssemblyVersion("4.6.0.0")]
[assembly: AssemblyFileVersion("4.6.0.0")]		
[assembly: AssemblyInformationalVersion("4.6.0")]		

[assembly: UIPermission(SecurityAction.RequestMinimum, Unrestricted = true)]
[assembly: PermissionSet(SecurityAction.RequestMinimum, Name = "FullTrust")]
[assembly: INeedThirdPartyLicense(typeof(EvteRio.Windows.iGridLib.iGGlobalThirdPartyLicense))]

[assembly: NeutralResourcesLanguage("en", UltimateResourceFallbackLocation.MainAssembly)]
