/*
 * Tests for UltraGridBand, each run on a fresh grid or layout. They check that changes in a band's
 * parts are relayed as property notifications with their trigger chain, and how the band derives
 * header, group-header, row and card heights from fonts, lines, padding and overrides. They also
 * cover row resizing with its cancellable events, the band hierarchy, scroll-tip inheritance and
 * the version counters that mark row heights as changed. The two static fonts are the only state
 * the tests share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Xunit;

public class BandTests
{
	/// <summary>
	/// Fonts of 8 and 24 points, far enough from the grid's default font that every height they
	/// drive differs clearly. They are shared by all tests in the class and never disposed.
	/// </summary>
	private static readonly Font SmallFont = new Font( FontFamily.GenericSansSerif, 8 );
	private static readonly Font LargeFont = new Font( FontFamily.GenericSansSerif, 24 );

	/// <summary>
	/// Sets only Font, since that is the one appearance value the height assertions depend on.
	/// </summary>
	private static Appearance FontAppearance( Font font )
	{
		Appearance appearance = new Appearance( );
		appearance.Font = font;
		return appearance;
	}

	[Fact]
	public void BandKeepsInStepWithItsParts( )
	{
		UltraGrid grid = new UltraGrid( );
		UltraGridBand band = new UltraGridBand( "Orders", grid.DisplayLayout, null );
		UltraGridColumn column = band.Columns.Add( "Id" );
		UltraGridGroup group = band.Groups.Add( "Group" );
		List<PropChangeInfo> raised = new List<PropChangeInfo>( );
		// Adding raised.Add as the handler records every PropChangeInfo in order, so the sequence
		// assertion below also checks that nothing extra is raised.
		band.SubObjectPropChanged += raised.Add;

		int headerHeight = band.GetColumnHeaderHeight( );
		// The header must grow after a band-level appearance change, so a header height cached
		// before the change must not be reused.
		band.Override.HeaderAppearance = FontAppearance( LargeFont );
		Assert.True( band.GetColumnHeaderHeight( ) > headerHeight );

		int majorVersion = band.MajorRowHeightVersion;
		// The flag is cleared first, so the assertion that follows can only pass if the width
		// change set it.
		grid.DisplayLayout.SynchronizedColListsDirty = false;
		column.Width = 50;
		Assert.True( band.MajorRowHeightVersion > majorVersion );
		Assert.True( grid.DisplayLayout.SynchronizedColListsDirty );

		group.Hidden = true;
		band.Header.Caption = "Caption";
		band.CardSettings.Width = 200;
		band.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
		int rowFiltersVersion = band.rowFiltersVersion;
		band.ColumnFilters.Add( "Id" );
		Assert.True( band.rowFiltersVersion > rowFiltersVersion );
		band.Summaries.Add( "Total" );
		band.RowLayouts.Add( "Layout" );

		// Nine changes give nine notifications in the order they were made. Override appears
		// twice, for HeaderAppearance and for RowFilterMode. The column width arrives as Columns
		// and the row-layout addition as Band. Resetting SynchronizedColListsDirty raises nothing.
		Assert.Equal( new object[] { PropertyIds.Override, PropertyIds.Columns, PropertyIds.Groups, PropertyIds.Header, PropertyIds.CardSettings,
			PropertyIds.Override, PropertyIds.ColumnFilters, PropertyIds.Summaries, PropertyIds.Band }, raised.Select( p => p.PropId ).ToArray( ) );
		// Entry 1 is the width change: its trigger is one level down and that trigger's own
		// trigger carries Width, so the chain runs two levels below the band's notification.
		Assert.Equal( PropertyIds.Width, raised[ 1 ].Trigger.Trigger.PropId );

		band.SortedColumns.Add( column );
		// Removing a column must also take it out of SortedColumns, and the last notification must
		// come from a Remove.
		band.Columns.Remove( column );
		Assert.Equal( 0, band.SortedColumns.Count );
		Assert.Equal( PropertyIds.Remove, raised.Last( ).Trigger.PropId );
	}

	[Fact]
	public void ColumnHeaderHeightFollowsFontsLinesAndBorders( )
	{
		UltraGrid grid = new UltraGrid( );
		UltraGridBand band = new UltraGridBand( "Orders", grid.DisplayLayout, null );
		band.Columns.Add( "Id" );
		int fontHeight = grid.Font.Height;
		// The default header is one font height plus 8; with a grid font 13 pixels high that is
		// 21.
		Assert.Equal( fontHeight + 2 * 2 + 4, band.GetColumnHeaderHeight( ) );

		grid.DisplayLayout.Override.HeaderAppearance = FontAppearance( SmallFont );
		Assert.Equal( SmallFont.Height + 8, band.GetColumnHeaderHeight( ) );
		// Each override sets a new header height, so a later assertion with a different font shows
		// that the band-level font replaces the layout-level one.
		band.Override.HeaderAppearance = FontAppearance( LargeFont );
		Assert.Equal( LargeFont.Height + 8, band.GetColumnHeaderHeight( ) );

		band.ColHeaderLines = 2;
		// Two header lines double only the font part, so 24-point text 37 pixels high gives 2 * 37
		// + 8 = 82. Passing false gives one pixel less, 81.
		Assert.Equal( 2 * LargeFont.Height + 8, band.GetColumnHeaderHeight( ) );
		Assert.Equal( 2 * LargeFont.Height + 7, band.GetColumnHeaderHeight( false ) );

		// The card label default is 0 until CardView is on, and then equals one line of the header
		// font.
		Assert.Equal( 0, band.CardLabelHeightDefault );
		band.CardView = true;
		Assert.Equal( LargeFont.Height, band.CardLabelHeightDefault );
	}

	[Fact]
	public void VerticalWrappedAndCheckBoxHeadersAddTheirHeight( )
	{
		UltraGrid grid = new UltraGrid( );
		UltraGridBand band = new UltraGridBand( "Orders", grid.DisplayLayout, null );
		UltraGridColumn column = band.Columns.Add( "Id" );
		int plain = band.GetColumnHeaderHeight( );

		column.Header.Caption = "A long vertical caption";
		// At 90 degrees the height follows the caption's length instead of one line, and must
		// exceed twice the plain height.
		column.Header.TextOrientation = new TextOrientationInfo( 90 );
		int vertical = band.GetColumnHeaderHeight( );
		Assert.True( vertical > plain * 2 );

		column.Header.TextOrientation = null;
		// A width of 30 with wrapping on forces the caption onto extra lines, so the header
		// exceeds the plain height plus one more line.
		column.Width = 30;
		band.Override.WrapHeaderText = DefaultableBoolean.True;
		Assert.True( band.GetColumnHeaderHeight( ) > plain + grid.Font.Height );

		band.Override.WrapHeaderText = DefaultableBoolean.False;
		column.HeaderCheckBoxVisibility = HeaderCheckBoxVisibility.Always;
		// A visible header check box with the default alignment adds no height; Top alignment must
		// add more than 3 pixels.
		Assert.Equal( plain, band.GetColumnHeaderHeight( ) );
		band.Override.HeaderCheckBoxAlignment = HeaderCheckBoxAlignment.Top;
		Assert.True( band.GetColumnHeaderHeight( ) > plain + 3 );

		band.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
		column.RowLayoutColumnInfo.SpanY = 2;
		// With ColumnLayout and SpanY 2, the total is exactly twice the single-level height that
		// the three-argument overload returns.
		Assert.Equal( 2 * band.GetColumnHeaderHeight( true, true, false ), band.GetColumnHeaderHeight( ) );
	}

	[Fact]
	public void TotalHeaderHeightAddsBandGroupHeadersAndSeparator( )
	{
		UltraGrid grid = new UltraGrid( );
		UltraGridBand band = new UltraGridBand( "Orders", grid.DisplayLayout, null );
		band.Columns.Add( "Id" );
		int columnHeaders = band.GetColumnHeaderHeight( );
		// Before Header.Hidden is set to false, the total equals the column headers alone, so the
		// band header is not counted by default.
		Assert.Equal( columnHeaders, band.GetTotalHeaderHeight( ) );

		band.Header.Hidden = false;
		int withBandHeader = band.GetTotalHeaderHeight( );
		Assert.Equal( columnHeaders + band.Header.GetBandHeaderHeight( ), withBandHeader );
		Assert.True( band.Header.GetBandHeaderHeight( ) >= grid.Font.Height + 4 );

		UltraGridGroup group = band.Groups.Add( "Group" );
		// A visible group adds a group-header row of font height plus 8, and hiding the group
		// drops it to 0.
		Assert.Equal( grid.Font.Height + 8, band.GroupHeaderHeight );
		Assert.Equal( withBandHeader + band.GroupHeaderHeight, band.GetTotalHeaderHeight( ) );
		group.Hidden = true;
		Assert.Equal( 0, band.GroupHeaderHeight );
		group.Hidden = false;

		// The separator height counts only once AfterHeaders is chosen, adding exactly 5 here.
		band.Override.SpecialRowSeparator = SpecialRowSeparator.AfterHeaders;
		band.Override.SpecialRowSeparatorHeight = 5;
		Assert.Equal( withBandHeader + band.GroupHeaderHeight + 5, band.GetTotalHeaderHeight( ) );
	}

	[Fact]
	public void MinRowHeightFollowsFontsPaddingAndTiers( )
	{
		UltraGrid grid = new UltraGrid( );
		UltraGridLayout layout = grid.DisplayLayout;
		UltraGridBand parent = new UltraGridBand( "Customers", layout, null );
		UltraGridBand child = new UltraGridBand( "Orders", layout, parent );
		// A row is the font plus 4 and a group-by row is the bare font height, so a 13-pixel font
		// gives 17 and 13.
		Assert.Equal( grid.Font.Height + 4, parent.GetMinRowHeight( ) );
		Assert.Equal( grid.Font.Height, parent.CalcMinGroupByRowHeight( ) );

		// Padding 3 adds 3 on each side, 13 + 4 + 6 = 23. Setting the same value again must not
		// add it twice.
		parent.Override.CellPadding = 3;
		Assert.Equal( grid.Font.Height + 10, parent.GetMinRowHeight( ) );
		parent.Override.CellPadding = 3;
		Assert.Equal( grid.Font.Height + 10, parent.GetMinRowHeight( ) );

		// The value is -1 when no override sets MinRowHeight. A band's own setting wins over the
		// layout's, and the parent falls back to the layout's 20.
		Assert.Equal( -1, child.OverrideMinRowHeight );
		layout.Override.MinRowHeight = 20;
		child.Override.MinRowHeight = 30;
		Assert.Equal( 30, child.OverrideMinRowHeight );
		Assert.Equal( 20, parent.OverrideMinRowHeight );

		// A large cell font lifts the child's row to that font plus 4, while its group-by row
		// keeps the grid font height.
		child.Columns.Add( "Total" ).CellAppearance.Font = LargeFont;
		Assert.Equal( LargeFont.Height + 4, child.GetMinRowHeight( ) );
		Assert.Equal( grid.Font.Height, child.CalcMinGroupByRowHeight( ) );

		layout.ViewStyleBand = ViewStyleBand.Horizontal;
		// After switching to horizontal view, the parent's cache is cleared so its height is
		// computed again. It then reports the child's taller row height.
		parent.ClearCachedHeightValues( );
		Assert.Equal( LargeFont.Height + 4, parent.GetMinRowHeight( ) );
	}

	[Fact]
	public void ResizeRowFiresEventsAndSynchronizesRows( )
	{
		UltraGrid grid = new UltraGrid( );
		UltraGridBand band = new UltraGridBand( "Orders", grid.DisplayLayout, null );
		UltraGridRow first = new UltraGridRow( band, null ), second = new UltraGridRow( band, null );
		grid.DisplayLayout.Rows.Add( first );
		grid.DisplayLayout.Rows.Add( second );
		List<string> events = new List<string>( );
		bool cancel = true;
		// Each BeforeRowResize is logged with its requested height and cancelled while cancel is
		// true. AfterRowResize logs whether the resized row is first.
		grid.BeforeRowResize += ( s, e ) => { events.Add( "Before " + e.NewHeight ); e.Cancel = cancel; };
		grid.AfterRowResize += ( s, e ) => events.Add( "After " + ( e.Row == first ) );

		int minHeight = band.GetMinRowHeight( );
		band.ResizeRow( first, 60, true );
		// The cancelled resize leaves first at the band's minimum height and logs no After entry.
		Assert.Equal( minHeight, first.Height );

		cancel = false;
		int version = band.SynchronizedRowHeightVersion;
		band.ResizeRow( first, 60, true );
		// The second resize is logged as a Before and an After. With the default sizing, second
		// also becomes 60 and the synchronized version rises by 2.
		Assert.Equal( new[] { "Before 60", "Before 60", "After True" }, events );
		Assert.Equal( 60, second.Height );
		Assert.Equal( version + 2, band.SynchronizedRowHeightVersion );

		// With RowSizing.Free and false as the third argument, only the resized row changes and
		// second keeps 60.
		band.Override.RowSizing = RowSizing.Free;
		band.ResizeRow( first, 80, false );
		Assert.Equal( 80, first.Height );
		Assert.Equal( 60, second.Height );
	}

	[Fact]
	public void BandHierarchy( )
	{
		UltraGridLayout layout = new UltraGridLayout( );
		UltraGridBand root = new UltraGridBand( "Root", layout, null );
		UltraGridBand child = new UltraGridBand( "Child", layout, root );
		UltraGridBand grandChild = new UltraGridBand( "GrandChild", layout, child );
		UltraGridBand sibling = new UltraGridBand( "Sibling", layout, root );

		// IsDescendantOfBand is strict, so a band is not its own descendant, while
		// IsTrivialDescendantOf counts the band itself. Levels count from 0 at the root, so
		// grandChild is 2.
		Assert.True( grandChild.IsDescendantOfBand( root ) );
		Assert.False( root.IsDescendantOfBand( child ) );
		Assert.False( child.IsDescendantOfBand( child ) );
		Assert.True( child.IsTrivialDescendantOf( child ) );
		Assert.Equal( 2, grandChild.HierarchicalLevel );

		// Only child shares a parent with a visible band. Hiding sibling, or viewing a single
		// band, leaves child with none.
		Assert.True( child.HasSiblingBands );
		Assert.False( grandChild.HasSiblingBands );
		sibling.Hidden = true;
		Assert.False( child.HasSiblingBands );
		sibling.Hidden = false;
		layout.ViewStyle = ViewStyle.SingleBand;
		Assert.False( child.HasSiblingBands );
	}

	[Fact]
	public void ScrollTipsAreInheritedFromTheParentBand( )
	{
		UltraGridLayout layout = new UltraGridLayout( );
		UltraGridBand parent = new UltraGridBand( "Customers", layout, null );
		UltraGridBand child = new UltraGridBand( "Orders", layout, parent );
		Assert.True( child.ScrollTipsEnabled );

		// Scroll tips are on by default. A layout-level Hide turns them off, and the parent's own
		// Show wins over the layout for the child.
		layout.Override.TipStyleScroll = TipStyle.Hide;
		Assert.False( child.ScrollTipsEnabled );
		parent.Override.TipStyleScroll = TipStyle.Show;
		Assert.True( child.ScrollTipsEnabled );
	}

	[Fact]
	public void RowHeightVersions( )
	{
		UltraGrid grid = new UltraGrid( );
		UltraGridBand band = new UltraGridBand( "Orders", grid.DisplayLayout, null );
		// IsRowHeightDirty starts false, turns true after a height is computed, and reading it
		// clears it again.
		Assert.False( band.IsRowHeightDirty );
		band.GetMinRowHeight( );
		Assert.True( band.IsRowHeightDirty );
		Assert.False( band.IsRowHeightDirty );

		grid.DisplayLayout.gridElementDirty = false;
		// Two bumps from 0 give 2. The synchronized version follows, and the layout's grid element
		// is marked dirty.
		band.BumpMajorRowHeightVersion( );
		band.BumpMajorRowHeightVersion( );
		Assert.Equal( 2, band.MajorRowHeightVersion );
		Assert.Equal( band.MajorRowHeightVersion, band.SynchronizedRowHeightVersion );
		Assert.True( grid.DisplayLayout.gridElementDirty );
	}
}
