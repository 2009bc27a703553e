/*
 * Supporting objects of the grid: groups, card settings, keyed placeholders, row layout positions,
 * rows, scroll regions and small helpers. UltraGridGroup creates its GroupHeader and subscribes to
 * it, passing header changes on under Header. A RowScrollRegion builds its VisibleRow list from
 * the layout's non-null rows on first read and keeps it until DirtyVisibleRows clears it. A row's
 * height is kept at or above its band's minimum. StyleUtils clears cached heights on each band of
 * a layout or on a single band, and GridUtils maps between the WinForms CharacterCasing and Case.
 */
namespace Infragistics.Win.UltraWinGrid
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using Infragistics.Shared;

	/// <summary>Marks a column as an editable column.</summary>
	public interface IEditType { }

	/// <summary>Marks what provides a column's row-layout information.</summary>
	public interface IProvideRowLayoutColumnInfo { }

	/// <summary>A group of columns in a band.</summary>
	[Serializable]
	public class UltraGridGroup : KeyedSubObjectBase
	{
		private UltraGridBand band;
		private GroupHeader header;
		private bool hidden;

		internal UltraGridGroup( string key, UltraGridBand band )
		{
			this.Key = key;
			this.band = band;
			// The header is created and subscribed in the constructor, so every group has a header
			// from the start and its changes come out of the group as Header changes.
			this.header = new GroupHeader( this );
			this.header.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
		}

		public UltraGridBand Band { get { return this.band; } }

		public GroupHeader Header { get { return this.header; } }

		public bool Hidden { get { return this.hidden; } set { this.hidden = value; this.NotifyPropChange( PropertyIds.Hidden ); } }

		/// <summary>
		/// True when the group itself is hidden or its band is hidden. The band's HiddenResolved
		/// also walks up the parent bands, so hiding any ancestor band hides the group.
		/// </summary>
		internal bool HiddenResolved { get { return this.hidden || this.band.HiddenResolved; } }

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange ) { this.NotifyPropChange( PropertyIds.Header, propChange ); }
	}

	/// <summary>The card view settings of a band.</summary>
	[Serializable]
	public class UltraGridCardSettings : SubObjectBase
	{
		private int width;

		public int Width { get { return this.width; } set { this.width = value; this.NotifyPropChange( PropertyIds.Width ); } }
	}

	/// <summary>The filter conditions of a column.</summary>
	[Serializable]
	public class ColumnFilter : KeyedSubObjectBase
	{
		internal ColumnFilter( string key ) { this.Key = key; }
	}

	/// <summary>A summary of a band's rows.</summary>
	[Serializable]
	public class SummarySettings : KeyedSubObjectBase
	{
		internal SummarySettings( string key ) { this.Key = key; }
	}

	/// <summary>A saved row layout of a band.</summary>
	[Serializable]
	public class RowLayout : KeyedSubObjectBase
	{
		internal RowLayout( string key ) { this.Key = key; }
	}

	/// <summary>Where a column stands in the row layout: its origin and span in cells.</summary>
	[Serializable]
	public class RowLayoutColumnInfo
	{
		/// <summary>
		/// Spans start at 1, so a column with no position set covers one cell at origin (0, 0). The
		/// band reads OriginY + SpanY to count its layout levels.
		/// </summary>
		private int originX, originY, spanX = 1, spanY = 1;

		public int OriginX { get { return this.originX; } set { this.originX = value; } }

		public int OriginY { get { return this.originY; } set { this.originY = value; } }

		public int SpanX { get { return this.spanX; } set { this.spanX = value; } }

		public int SpanY { get { return this.spanY; } set { this.spanY = value; } }
	}

	/// <summary>A row of a band.</summary>
	public class UltraGridRow
	{
		private UltraGridBand band;
		private UltraGridRow parentRow;
		private int height;

		internal UltraGridRow( UltraGridBand band, UltraGridRow parentRow )
		{
			this.band = band;
			this.parentRow = parentRow;
		}

		public UltraGridBand Band { get { return this.band; } }

		public UltraGridRow ParentRow { get { return this.parentRow; } }

		/// <summary>
		/// Gives the stored height raised to the band's minimum row height. Example: stored 0 and
		/// minimum 20 give 20; stored 35 and minimum 20 give 35.
		/// </summary>
		public int Height { get { return Math.Max( this.height, this.band.GetMinRowHeight( ) ); } }

		internal int AutoPreviewHeight { get { return 0; } }

		internal void SetHeight( int height ) { this.height = height; }

		/// <summary>
		/// The height is set only when the layout's view style reports multi-row tiers. Otherwise
		/// the call leaves the row unchanged.
		/// </summary>
		internal void SynchSameTierParentRows( int height )
		{
			if ( this.band.Layout.ViewStyleImpl.HasMultiRowTiers )
				this.SetHeight( height );
		}

		/// <summary>
		/// Writes the resolved height back into the field, pinning the current minimum. Example:
		/// stored 0 and minimum 20 store 20, and that stays if the minimum later drops.
		/// </summary>
		internal void OnColumnsChanged( ) { this.height = this.Height; }
	}

	/// <summary>A region of the grid that scrolls rows.</summary>
	public class RowScrollRegion
	{
		private UltraGridLayout layout;
		private List<VisibleRow> visibleRows;

		internal RowScrollRegion( UltraGridLayout layout ) { this.layout = layout; }

		internal List<VisibleRow> VisibleRows
		{
			get
			{
				// The list is built once on first read, from the layout's non-null rows in order,
				// and is reused until DirtyVisibleRows sets it back to null.
				if ( null == this.visibleRows )
				{
					this.visibleRows = new List<VisibleRow>( );
					foreach ( UltraGridRow row in this.layout.Rows.NonNullItems )
						this.visibleRows.Add( new VisibleRow( row ) );
				}

				return this.visibleRows;
			}
		}

		internal void DirtyVisibleRows( ) { this.visibleRows = null; }
	}

	/// <summary>A row as a row scroll region shows it.</summary>
	public class VisibleRow
	{
		private UltraGridRow row;

		internal VisibleRow( UltraGridRow row ) { this.row = row; }

		public UltraGridRow Row { get { return this.row; } }

		public UltraGridBand Band { get { return this.row.Band; } }
	}

	internal class ViewStyleBase
	{
		private UltraGridLayout layout;

		internal ViewStyleBase( UltraGridLayout layout ) { this.layout = layout; }

		internal bool IsMultiBandDisplay { get { return ViewStyle.MultiBand == this.layout.ViewStyle; } }

		/// <summary>
		/// Multi-row tiers exist only when child bands are arranged horizontally.
		/// </summary>
		internal bool HasMultiRowTiers { get { return ViewStyleBand.Horizontal == this.layout.ViewStyleBand; } }
	}

	internal static class StyleUtils
	{
		internal enum Role { ColumnHeader, GroupHeader, Row, Cell }

		/// <summary>
		/// For a layout, every band in SortedBands clears its cached height values; for a band,
		/// only that band does; any other object is ignored.
		/// </summary>
		internal static void DirtyCachedPropertyVals( object obj )
		{
			UltraGridLayout layout = obj as UltraGridLayout;
			if ( null != layout )
				layout.SortedBands.ForEach( band => band.ClearCachedHeightValues( ) );
			else if ( obj is UltraGridBand )
				( (UltraGridBand)obj ).ClearCachedHeightValues( );
		}
	}

	internal static class GridUtils
	{
		internal static Case CharacterCasingToCase( CharacterCasing casing )
		{
			// Only Upper and Lower map across; every other CharacterCasing value becomes
			// Case.Unchanged.
			return CharacterCasing.Upper == casing ? Case.Upper : ( CharacterCasing.Lower == casing ? Case.Lower : Case.Unchanged );
		}

		internal static CharacterCasing CaseToCharacterCasing( Case value )
		{
			// Unchanged, and any value other than Upper or Lower, map to CharacterCasing.Normal.
			return Case.Upper == value ? CharacterCasing.Upper : ( Case.Lower == value ? CharacterCasing.Lower : CharacterCasing.Normal );
		}
	}
}
