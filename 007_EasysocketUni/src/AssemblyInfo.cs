using System.Reflection;
using System.Runtime.CompilerServices;

[assembly:AssemblyTitle("EasysocketUni")]
[assembly:AssemblyDescription("EasysocketUni24(C#)")]
[assembly:AssemblyConfiguration("")]
[assembly:AssemblyProduct("EcmUni")]
[assembly:AssemblyCompany("ELVIVIA")]
[assembly:AssemblyCopyright("")]
[assembly:AssemblyTrademark("")]
[assembly:AssemblyCulture("")]

[assembly:AssemblyVersion("10.0.0.0")]
[assembly:AssemblyFileVersion("10.0.0.0")]
