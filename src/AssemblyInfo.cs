using System;
using System.Reflection;

[assembly: AssemblyTitle("BarCode")]
[assembly: AssemblyCompany("SoltaVex, Inc.")]
[assembly: AssemblyDescription("Adds Support for Barcodes to the Label.")]
[assembly: System.Runtime.InteropServices.Guid("844A768A-59B6-46A4-8889-F033C454077A")]
[assembly: AssemblyCopyright("Copyright \x00a9 2013-2018, SoltaVex, Inc.\x00a0 All rights reserved.")]
[assembly: AssemblyCultureAttribute("")]
[assembly: AssemblyVersion("1.2.5.48620")]
[assembly: AssemblyFileVersion("1.2.5.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BarCode.Tests")]
