/*
 * The band keeps its owned parts, plain settings and the values derived from them: resolved
 * override settings, layout sizes, cached heights and version counters. The constructor builds the
 * columns, groups and header, subscribes to their changes through Join and registers the band in
 * the layout's SortedBands. Other parts are created on first read, all of them joined the same way
 * except SortedColumns. Resolved settings take the band's override, then the layout's override,
 * then a fixed default, when neither sets the value. Cache flags are reset together by
 * ClearCachedHeightValues, and the version counters only ever increase.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGridBand
	{
		#region Fields

		private UltraGridLayout layout;
		private UltraGridBand parentBand;
		private UltraGridOverride overrideObj;
		private ColumnsCollection columns;
		private GroupsCollection groups;
		private BandHeader header;
		private UltraGridCardSettings cardSettings;
		private ColumnFiltersCollection columnFilters;
		private SummarySettingsCollection summaries;
		private RowLayoutsCollection rowLayouts;
		private SortedColumnsCollection sortedColumns;

		private bool cardView, hidden, orderedColumnsDirty, isSynchronizingRowHeights;
		private bool colHeadersVisible = true, groupHeadersVisible = true;
		private RowLayoutStyle rowLayoutStyle;
		/// <summary>
		/// Level count and header line counts start at 1, so a new band shows one level and
		/// single-line headers.
		/// </summary>
		private int levelCount = 1, colHeaderLines = 1, groupHeaderLines = 1, origin;

		/// <summary>
		/// Each flag marks whether the matching cached value below may be used;
		/// ClearCachedHeightValues resets only the flags and leaves the old numbers in place.
		/// </summary>
		private bool isColHdrFontHeightCached, isGroupHdrFontHeightCached, isCardLabelFontHeightCached, isCardCaptionFontHeightCached;
		private bool isRowFontHeightCached, isMinRowHeightCached, isRowHeightDirty, isColumnCardFontCacheDirty;
		private int cachedColHdrFontHeight, cachedGroupHdrFontHeight, cachedCardLabelFontHeight, cachedRowFontHeight, cachedMinRowHeight;
		private int synchronizedRowHeight, synchronizedRowHeightVersion, majorRowHeightVersion;

		internal bool rowLayoutCachedInfoDirty, tabOrderedColumnsDirty;
		/// <summary>
		/// These counters are only incremented in this class, never reset, so a reader compares
		/// against a value it saved earlier.
		/// </summary>
		internal int fixedHeadersVerifyVersion, headerCheckBoxSynchronizationVersion, mergedCellVersion, groupByHierarchyVersion, rowFiltersVersion;

		#endregion // Fields

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the UltraGridBand class within the specified layout.
		/// </summary>
		public UltraGridBand( string key, UltraGridLayout layout, UltraGridBand parentBand )
		{
			this.Key = key;
			this.layout = layout;
			this.parentBand = parentBand;
			// Each part is joined before the band is registered, and the layout is dereferenced
			// here, so it must not be null.
			this.columns = this.Join( new ColumnsCollection( this ) );
			this.groups = this.Join( new GroupsCollection( this ) );
			this.header = this.Join( new BandHeader( this ) );
			// Constructing a band also adds it to the layout's SortedBands, so
			// StyleUtils.DirtyCachedPropertyVals on the layout reaches it.
			layout.SortedBands.Add( this );
		}

		/// <summary>
		/// Subscribes the band to the part's change notifications and returns the same part, so it
		/// can be assigned in one expression.
		/// </summary>
		private T Join<T>( T part ) where T : SubObjectBase
		{
			part.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
			return part;
		}

		/// <summary>
		/// Writes the band's key.
		/// </summary>
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Only the key is written; no other state of the band goes into the serialization
			// info.
			info.AddValue( "Key", this.Key );
		}

		#endregion // Constructor

		#region Parts

		/// <summary>The layout that holds the band.</summary>
		public UltraGridLayout Layout { get { return this.layout; } }

		/// <summary>The parent band, or null for the root band.</summary>
		public UltraGridBand ParentBand { get { return this.parentBand; } }

		/// <summary>The band's columns.</summary>
		public ColumnsCollection Columns { get { return this.columns; } }

		/// <summary>The band's groups.</summary>
		public GroupsCollection Groups { get { return this.groups; } }

		/// <summary>The band's header.</summary>
		public BandHeader Header { get { return this.header; } }

		/// <summary>The band's own override of the layout's settings.</summary>
		public UltraGridOverride Override { get { return null != this.overrideObj ? this.overrideObj : ( this.overrideObj = this.Join( new UltraGridOverride( ) ) ); } }

		/// <summary>
		/// Checks the field without creating it, unlike the Override getter, which creates and
		/// joins an override on first read.
		/// </summary>
		internal bool HasOverride { get { return null != this.overrideObj; } }

		/// <summary>The band's card view settings.</summary>
		public UltraGridCardSettings CardSettings { get { return null != this.cardSettings ? this.cardSettings : ( this.cardSettings = this.Join( new UltraGridCardSettings( ) ) ); } }

		/// <summary>The band's column filters.</summary>
		public ColumnFiltersCollection ColumnFilters { get { return null != this.columnFilters ? this.columnFilters : ( this.columnFilters = this.Join( new ColumnFiltersCollection( ) ) ); } }

		/// <summary>The band's summaries.</summary>
		public SummarySettingsCollection Summaries { get { return null != this.summaries ? this.summaries : ( this.summaries = this.Join( new SummarySettingsCollection( ) ) ); } }

		/// <summary>The band's row layouts.</summary>
		public RowLayoutsCollection RowLayouts { get { return null != this.rowLayouts ? this.rowLayouts : ( this.rowLayouts = this.Join( new RowLayoutsCollection( ) ) ); } }

		/// <summary>The columns the band's rows are sorted by.</summary>
		public SortedColumnsCollection SortedColumns { get { return null != this.sortedColumns ? this.sortedColumns : ( this.sortedColumns = new SortedColumnsCollection( this ) ); } }

		/// <summary>
		/// Checks without creating the sorted columns collection, and is false when it exists but
		/// is empty.
		/// </summary>
		internal bool HasSortedColumns { get { return null != this.sortedColumns && this.sortedColumns.Count > 0; } }

		#endregion // Parts

		#region Settings

		/// <summary>Whether the band shows its rows as cards.</summary>
		public bool CardView { get { return this.cardView; } set { this.cardView = value; } }

		/// <summary>How the band's cells are laid out.</summary>
		public RowLayoutStyle RowLayoutStyle { get { return this.rowLayoutStyle; } set { this.rowLayoutStyle = value; } }

		/// <summary>The number of levels a row of the band shows.</summary>
		public int LevelCount { get { return this.levelCount; } set { this.levelCount = value; } }

		/// <summary>The number of text lines of a column header.</summary>
		public int ColHeaderLines { get { return this.colHeaderLines; } set { this.colHeaderLines = value; } }

		/// <summary>The number of text lines of a group header.</summary>
		public int GroupHeaderLines { get { return this.groupHeaderLines; } set { this.groupHeaderLines = value; } }

		/// <summary>Whether group headers are shown.</summary>
		public bool GroupHeadersVisible { get { return this.groupHeadersVisible; } set { this.groupHeadersVisible = value; } }

		/// <summary>Whether column headers are shown.</summary>
		public bool ColHeadersVisible { get { return this.colHeadersVisible; } set { this.colHeadersVisible = value; } }

		/// <summary>Whether the band is hidden.</summary>
		public bool Hidden { get { return this.hidden; } set { this.hidden = value; } }

		/// <summary>
		/// Hidden when this band or any ancestor is hidden; the check recurses up the parent chain
		/// and stops at the root band, whose parent is null.
		/// </summary>
		internal bool HiddenResolved { get { return this.hidden || ( null != this.parentBand && this.parentBand.HiddenResolved ); } }

		#endregion // Settings

		#region Resolved Settings

		/// <summary>
		/// The band's override is used when it exists and isSet reports the value as set; otherwise
		/// the layout's override is checked the same way; otherwise the default is returned.
		/// Example: band override unset and layout CellPadding set to 3 give 3; with neither set,
		/// the result is 0.
		/// </summary>
		internal T ResolveOverride<T>( Func<UltraGridOverride, bool> isSet, Func<UltraGridOverride, T> getValue, T defaultValue )
		{
			if ( this.HasOverride && isSet( this.overrideObj ) )
				return getValue( this.overrideObj );

			if ( this.layout.HasOverride && isSet( this.layout.Override ) )
				return getValue( this.layout.Override );

			return defaultValue;
		}

		internal UIElementBorderStyle BorderStyleRowResolved { get { return this.ResolveOverride( o => o.ShouldSerializeBorderStyleRow( ), o => o.BorderStyleRow, UIElementBorderStyle.Solid ); } }

		internal UIElementBorderStyle BorderStyleCellResolved { get { return this.ResolveOverride( o => o.ShouldSerializeBorderStyleCell( ), o => o.BorderStyleCell, UIElementBorderStyle.Solid ); } }

		/// <summary>
		/// The header border style resolves to Raised when neither override sets it, and the layout
		/// converts the style to a thickness in pixels.
		/// </summary>
		internal int HeaderBorderThickness { get { return this.layout.GetBorderThickness( this.ResolveOverride( o => o.ShouldSerializeBorderStyleHeader( ), o => o.BorderStyleHeader, UIElementBorderStyle.Raised ) ); } }

		internal int CellPaddingResolved { get { return this.ResolveOverride( o => o.ShouldSerializeCellPadding( ), o => o.CellPadding, 0 ); } }

		internal int CellSpacingResolved { get { return this.ResolveOverride( o => o.ShouldSerializeCellSpacing( ), o => o.CellSpacing, 0 ); } }

		/// <summary>
		/// With neither override setting it, rows resolve to Sychronized sizing.
		/// </summary>
		internal RowSizing RowSizingResolved { get { return this.ResolveOverride( o => o.ShouldSerializeRowSizing( ), o => o.RowSizing, RowSizing.Sychronized ); } }

		/// <summary>
		/// With neither override setting it, filtering applies to sibling rows only.
		/// </summary>
		internal RowFilterMode RowFilterModeResolved { get { return this.ResolveOverride( o => o.ShouldSerializeRowFilterMode( ), o => o.RowFilterMode, RowFilterMode.SiblingRowsOnly ); } }

		internal TipStyle TipStyleScrollResolved( bool resolveDefault )
		{
			TipStyle style = this.ResolveOverride( o => o.ShouldSerializeTipStyleScroll( ), o => o.TipStyleScroll, TipStyle.Default );
			// An unresolved Default stays Default unless resolveDefault is true, in which case it
			// becomes Show; values set explicitly are returned unchanged.
			return resolveDefault && TipStyle.Default == style ? TipStyle.Show : style;
		}

		/// <summary>
		/// True only when the resolved value is exactly DefaultableBoolean.True; the fallback is
		/// False.
		/// </summary>
		internal bool WrapHeaderTextResolved { get { return DefaultableBoolean.True == this.ResolveOverride( o => o.ShouldSerializeWrapHeaderText( ), o => o.WrapHeaderText, DefaultableBoolean.False ); } }

		internal SpecialRowSeparator GetSpecialRowSeparatorResolved( UltraGridRow row )
		{
			return this.ResolveOverride( o => o.ShouldSerializeSpecialRowSeparator( ), o => o.SpecialRowSeparator, SpecialRowSeparator.None );
		}

		/// <summary>
		/// With no override setting it, the separator is 6 pixels high.
		/// </summary>
		internal int SpecialRowSeparatorHeightResolved { get { return this.ResolveOverride( o => o.ShouldSerializeSpecialRowSeparatorHeight( ), o => o.SpecialRowSeparatorHeight, 6 ); } }

		internal bool UseRowLayoutResolved { get { return RowLayoutStyle.None != this.rowLayoutStyle; } }

		/// <summary>
		/// Column headers get their own area only when shown and the band is not in card view.
		/// </summary>
		internal bool ColHeadersVisibleInSeparateAreaResolved { get { return this.colHeadersVisible && ! this.cardView; } }

		internal bool GroupHeadersVisibleInSeparateAreaResolved { get { return this.groupHeadersVisible && ! this.cardView && this.GroupsDisplayed; } }

		/// <summary>
		/// The band's override is merged before the layout's, and either step is skipped when that
		/// override does not exist.
		/// </summary>
		internal void MergeOverrideAppearance( UltraGridOverride.OverrideAppearanceIndex index, ref AppearanceData appearance, AppearancePropFlags flags )
		{
			if ( this.HasOverride )
				this.overrideObj.MergeAppearance( index, ref appearance, flags );

			if ( this.layout.HasOverride )
				this.layout.Override.MergeAppearance( index, ref appearance, flags );
		}

		internal int GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex index, StyleUtils.Role role, RoleState state )
		{
			return this.GetBLOverrideAppearanceFontHeight( index, true, role, state );
		}

		/// <summary>
		/// The font comes from the merged band and layout overrides. Without one, the result is the
		/// layout's default font height when useDefault is true, else 0; the first overload always
		/// passes true.
		/// </summary>
		internal int GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex index, bool useDefault, StyleUtils.Role role, RoleState state )
		{
			AppearanceData appearance = new AppearanceData( );
			this.MergeOverrideAppearance( index, ref appearance, AppearancePropFlags.FontData );

			if ( null != appearance.Font )
				return appearance.Font.Height;

			return useDefault ? this.layout.DefaultFontHeight : 0;
		}

		#endregion // Resolved Settings

		#region Layout Helpers

		/// <summary>
		/// Returns null when there are no groups, but otherwise returns a list that may be empty if
		/// every group is hidden, so callers must handle both cases. Only each group's own Hidden
		/// flag is checked.
		/// </summary>
		internal List<UltraGridGroup> GetVisibleGroupsList( )
		{
			if ( null == this.groups || 0 == this.groups.Count )
				return null;

			List<UltraGridGroup> list = new List<UltraGridGroup>( );
			foreach ( UltraGridGroup group in this.groups )
			{
				if ( ! group.Hidden )
					list.Add( group );
			}

			return list;
		}

		/// <summary>
		/// True as soon as one visible column always shows its header check box aligned on top or
		/// bottom; false when no column qualifies.
		/// </summary>
		internal bool ContainsColumnWithVisibleHeaderCheckBoxOnTopOrBottom
		{
			get
			{
				foreach ( UltraGridColumn column in this.columns )
				{
					HeaderCheckBoxAlignment alignment = column.HeaderCheckBoxAlignment;
					if ( ! column.Hidden && HeaderCheckBoxVisibility.Always == column.HeaderCheckBoxVisibility
						&& ( HeaderCheckBoxAlignment.Top == alignment || HeaderCheckBoxAlignment.Bottom == alignment ) )
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Counts levels as the largest OriginY + SpanY over visible columns, never below 1, and
		/// sums the widths of visible columns that start on level 0. Example: A at OriginY 0, SpanY
		/// 1, width 100 and B at OriginY 1, SpanY 2, width 80 give 3 levels and width 100.
		/// </summary>
		private int GetRowLayoutLevels( out int width )
		{
			int levels = 1;
			width = 0;

			foreach ( UltraGridColumn column in this.columns )
			{
				if ( column.Hidden )
					continue;

				RowLayoutColumnInfo info = column.RowLayoutColumnInfo;
				levels = Math.Max( levels, info.OriginY + info.SpanY );
				if ( 0 == info.OriginY )
					width += column.Width;
			}

			return levels;
		}

		internal Size PreferredHeaderLayoutSize
		{
			get
			{
				int width;
				int levels = this.GetRowLayoutLevels( out width );
				// The height is the level count times one column header height, so three levels
				// with a 20 pixel header give 60.
				return new Size( width, levels * this.GetColumnHeaderHeight( true, true, false ) );
			}
		}

		internal int GetLayoutRowHeight( bool includeRowBorders )
		{
			int width;
			int levels = this.GetRowLayoutLevels( out width );
			// Each level takes 2 plus the stored row font height plus padding and cell border on
			// both sides. Example: font 13, padding 1 and cell border 1 give 19 per level, so 3
			// levels give 57.
			int height = levels * ( 2 + this.cachedRowFontHeight + 2 * this.CellPaddingResolved + 2 * this.layout.GetBorderThickness( this.BorderStyleCellResolved ) );

			// Row borders are added once for both edges. Example: 57 with a row border thickness
			// of 1 gives 59.
			return includeRowBorders ? height + 2 * this.layout.GetBorderThickness( this.BorderStyleRowResolved ) : height;
		}

		internal void VerifyColumnCardLabelSizes( )
		{
			// Runs only after ClearCachedHeightValues has marked the card font cache dirty. It
			// clears the flag first and then resets each column's cached card label size to
			// Size.Empty.
			if ( ! this.isColumnCardFontCacheDirty )
				return;

			this.isColumnCardFontCacheDirty = false;
			foreach ( UltraGridColumn column in this.columns )
				column.cachedCardLabelSize = Size.Empty;
		}

		#endregion // Layout Helpers

		#region Caches and Versions

		internal void ClearCachedHeightValues( )
		{
			// The flags are reset, not the values, so each cached height counts as stale until it
			// is recomputed. Card label sizes are marked for the next VerifyColumnCardLabelSizes.
			this.isColHdrFontHeightCached = this.isGroupHdrFontHeightCached = this.isCardLabelFontHeightCached = this.isCardCaptionFontHeightCached = false;
			this.isRowFontHeightCached = this.isMinRowHeightCached = false;
			this.isColumnCardFontCacheDirty = true;
		}

		internal void DirtyRowLayoutCachedInfo( ) { this.rowLayoutCachedInfoDirty = true; }

		internal void DirtyTabOrderedColumns( ) { this.tabOrderedColumnsDirty = true; }

		internal void BumpFixedHeadersVerifyVersion( ) { this.BumpFixedHeadersVerifyVersion( false ); }

		/// <summary>
		/// Every call bumps the version. Passing true also marks the layout's synchronized column
		/// lists dirty, and the parameterless overload passes false.
		/// </summary>
		internal void BumpFixedHeadersVerifyVersion( bool fixedStateChanged )
		{
			this.fixedHeadersVerifyVersion++;
			if ( fixedStateChanged )
				this.layout.SynchronizedColListsDirty = true;
		}

		internal void BumpHeaderCheckBoxSynchronizationVersion( ) { this.headerCheckBoxSynchronizationVersion++; }

		internal void BumpMergedCellVersion( ) { this.mergedCellVersion++; }

		internal void BumpGroupByHierarchyVersion( ) { this.groupByHierarchyVersion++; }

		internal void BumpRowFiltersVersion( ) { this.rowFiltersVersion++; }

		#endregion // Caches and Versions
	}
}
