namespace Infragistics.Win.UltraWinGrid
{
	using System;

	/// <summary>Identifies the property or part whose change a sub object notifies.</summary>
	public enum PropertyIds
	{
		/// <summary>
		/// Values are implicit and follow declaration order from Add = 0, so putting a member in
		/// the middle shifts every later value. Add and Remove come from the keyed collections.
		/// Column, Group and Header are sent when a child's own change is passed on.
		/// </summary>
		Add, Remove, ClearUnbound, Band, Column, Columns, Group, Groups, Header, Caption, Hidden, Appearance, TextOrientation,
		/// <summary>
		/// These name the band's settings objects and collections, which can raise their own change
		/// notices.
		/// </summary>
		Override, CardSettings, ColumnFilters, Summaries, RowLayouts,
		/// <summary>
		/// Header and card caption appearances; the row and cell appearances of each state follow
		/// on the next line.
		/// </summary>
		HeaderAppearance, GroupByColumnHeaderAppearance, ActiveCardCaptionAppearance, CardCaptionAppearance, SelectedCardCaptionAppearance,
		RowAppearance, RowAlternateAppearance, CellAppearance, ActiveRowAppearance, ActiveCellAppearance, SelectedRowAppearance, SelectedCellAppearance, EditCellAppearance,
		/// <summary>
		/// MinRowHeight, CellPadding, CellSpacing and the border styles feed the row and header
		/// heights the band computes. CellPadding, for example, is counted twice per level of a
		/// row.
		/// </summary>
		MinRowHeight, CellPadding, CellSpacing, BorderStyleRow, BorderStyleCell, BorderStyleHeader, RowSizing, TipStyleScroll, RowFilterMode,
		/// <summary>
		/// Header text and check box settings and the special row separator.
		/// </summary>
		WrapHeaderText, SpecialRowSeparator, SpecialRowSeparatorHeight, HeaderCheckBoxVisibility, HeaderCheckBoxAlignment,
		/// <summary>
		/// Column settings from here on. Fixed and VisiblePosition decide a column's place, and
		/// Width its size.
		/// </summary>
		ButtonDisplayStyle, Style, ValueList, ColSpan, Fixed, VisiblePosition, Width, Level, IsGroupByColumn, HiddenWhenGroupBy, FixOnRight,
		CellMultiLine, AllowRowFiltering, UseEditorMaskSettings, ShowInkButton, CharacterCasing, Case, Editor,
		/// <summary>
		/// Merged cell settings, kept together as one run.
		/// </summary>
		MergedCellAppearance, MergedCellContentArea, MergedCellEvaluationType, MergedCellEvaluator, MergedCellStyle,
		/// <summary>
		/// FilterComparisionType is spelled as it stands; a renamed member would not match uses of
		/// this name.
		/// </summary>
		FilterEvaluationTrigger, FilterComparisionType, FilterOperandStyle, FilterOperatorDropDownItems, GroupByComparerExt, SortOrder
	}

	/// <summary>How the cells of a band's rows are laid out.</summary>
	public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }

	/// <summary>Which rows a band's column filters apply to.</summary>
	public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }

	/// <summary>Where special row separators are drawn.</summary>
	[Flags]
	public enum SpecialRowSeparator { Default = 0, None = 1, AfterHeaders = 2 }

	/// <summary>How rows may be resized.</summary>
	public enum RowSizing { Default, Fixed, Free, Sychronized }

	/// <summary>Whether tips are shown.</summary>
	public enum TipStyle { Default, Show, Hide }

	/// <summary>The casing of a column's text.</summary>
	public enum Case { Unchanged, Upper, Lower }

	/// <summary>How a column completes typed text.</summary>
	public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }

	/// <summary>The operators offered in a filter cell's drop down.</summary>
	[Flags]
	public enum FilterOperatorDropDownItems { Default = 0, Equals = 1, NotEquals = 2, Like = 4 }

	/// <summary>Whether a header shows a check box.</summary>
	public enum HeaderCheckBoxVisibility { Default, Never, Always }

	/// <summary>Where a header's check box stands beside its caption.</summary>
	public enum HeaderCheckBoxAlignment { Default, Left, Right, Center, Top, Bottom }

	/// <summary>The events the grid fires.</summary>
	public enum GridEventIds { BeforeRowResize, AfterRowResize }

	/// <summary>Whether the grid shows one band or many.</summary>
	public enum ViewStyle { SingleBand, MultiBand }

	/// <summary>How child bands are arranged.</summary>
	public enum ViewStyleBand { Vertical, Horizontal }

	/// <summary>The sort indicator of a column.</summary>
	public enum SortIndicator { Default, None, Ascending, Descending }

	/// <summary>Whether a cell can be activated and edited.</summary>
	public enum Activation { Default, AllowEdit, NoEdit, Disabled }

	/// <summary>The editing style of a column.</summary>
	public enum ColumnStyle { Default, Edit, CheckBox, DropDown }

	/// <summary>What an emptied cell stores.</summary>
	public enum Nullable { Default, Null, EmptyString }

	/// <summary>Whether the user may add summaries.</summary>
	public enum AllowRowSummaries { Default, True, False }

	/// <summary>Which rows auto-sizing a column looks at.</summary>
	public enum ColumnAutoSizeMode { Default, None, VisibleRows, AllRowsInBand }

	/// <summary>How a cell is drawn when not in edit mode.</summary>
	public enum CellDisplayStyle { Default, PlainText, FullEditorDisplay }

	/// <summary>The area of a merged cell that holds its content.</summary>
	public enum MergedCellContentArea { Default, VirtualRect, VisibleRect }

	/// <summary>Whether cells merge.</summary>
	public enum MergedCellStyle { Default, Never, Always }

	/// <summary>Which cells count as the same for merging.</summary>
	public enum MergedCellEvaluationType { Default, MergeSameValue, MergeSameText }

	/// <summary>When a filter cell's value is applied.</summary>
	public enum FilterEvaluationTrigger { Default, OnCellValueChange, OnLeaveCell }

	/// <summary>The editor of a filter cell's operand.</summary>
	public enum FilterOperandStyle { Default, None, Edit, Combo }

	/// <summary>The operator a filter cell starts with.</summary>
	public enum FilterOperatorDefaultValue { Default, Equals, Contains }

	/// <summary>Where a filter cell's operator is shown.</summary>
	public enum FilterOperatorLocation { Default, WithOperand, Hidden }

	/// <summary>How filter values are compared.</summary>
	public enum FilterComparisonType { Default, CaseSensitive, CaseInsensitive }

	/// <summary>Which constraints came from an XSD schema.</summary>
	[Flags]
	public enum XsdConstraintFlags { Default = 0, MinLength = 1, MaxLength = 2, RegexPattern = 4 }

	/// <summary>How rows are grouped by a column.</summary>
	public enum GroupByMode { Default, Value, Text }

	/// <summary>How values are compared when sorting.</summary>
	public enum SortComparisonType { Default, CaseSensitive, CaseInsensitive }

	/// <summary>Whether a column is left out of the column chooser.</summary>
	public enum ExcludeFromColumnChooser { Default, True, False }

	/// <summary>What a click on a cell does.</summary>
	public enum CellClickAction { Default, Edit, RowSelect, CellSelect }

	/// <summary>What happens when a cell holds an invalid value.</summary>
	public enum InvalidValueBehavior { Default, RetainValueAndFocus, RevertValue }

	/// <summary>Whether auto-sizing leaves room for the sort indicator.</summary>
	public enum ReserveSortIndicatorSpaceWhenAutoSizing { Default, Never, Always }
}
