using System;
using System.Reflection;

internal class AssemblyRef
{
	private const string AssemblyPrefix = "Pelvalio";
	
	// Resources
	public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.strings";
		
	// References...
	public const string Design = "Pelvalio.Win.v9.1.Design, Version=9.1.20091.2012, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
	public const string FormulaBuilderDesign = "Pelvalio.Win.UltraWinCalcManager.v9.1.FormulaBuilder, Version=9.1.20091.2012, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	// Build stuf

	internal const string BinderAssemblyName = AssemblyName;

	internal const string AssemblyName = AssemblyPrefix + ".Win.UltraWinGrid.v9.1";
	
	internal const string AssemblyProduct = "Pelvalio.Win.UltraWinGrid";
	internal const string AssemblyDescriptionBase = "Infragistics UltraGrid control class library";

	internal const string Configuration = 
			#if DEBUG
					"Debug";
			#else
					"Release";
			#endif

	internal const string ProductTitleSuffix = "";

	internal static readonly string[] AllowedAssemblyPrefixes = 
		new string[] { "Infragistics", AssemblyRef.AssemblyPrefix };	
}
