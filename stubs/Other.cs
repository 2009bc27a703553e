// A small stand-in for the maker's Infragistics shared libraries, written from this project's calls.
namespace Infragistics.Win.AppStyling
{
	/// <summary>The state of a styled role.</summary>
	public enum RoleState { Normal, Active, Selected, EditMode, AlternateItem }
}

namespace Infragistics.Win.Layout
{
	/// <summary>A group of layout items.</summary>
	public interface ILayoutGroup { }

	/// <summary>An item in a layout group.</summary>
	public interface ILayoutChildItem { }

	/// <summary>Grid-bag constraints of an item.</summary>
	public interface IGridBagConstraint { }
}

namespace Infragistics.Win.CalcEngine
{
	/// <summary>Provides formulas.</summary>
	public interface IFormulaProviderEx { }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>Which characters of a masked text to include.</summary>
	public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth }
}
