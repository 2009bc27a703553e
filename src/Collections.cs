/*
 * Typed keyed collections hold a band's columns, groups, filters, summaries and row layouts, and
 * plain list-backed holders keep sorted columns, scroll region state and rows.
 * GridItemsCollection<T> casts the base indexers to T and routes Add through the subclass's
 * CreateItem factory, so each subclass decides only how an item is built. After adding or
 * removing, it calls NotifyPropChange with Add or Remove. The column and group collections keep
 * their owning band, so new items are built against it, and they forward child changes tagged
 * Column or Group. RowsCollection.Add clears every row scroll region's cached visible rows, which
 * each region rebuilds from the rows on its next read.
 */
namespace Infragistics.Win.UltraWinGrid
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Infragistics.Shared;

	/// <summary>A collection of a band's keyed items that notifies what is added and removed.</summary>
	[Serializable]
	public abstract class GridItemsCollection<T> : KeyedSubObjectsCollectionBase where T : KeyedSubObjectBase
	{
		public new T this[ int index ] { get { return (T)base[ index ]; } }

		public new T this[ string key ] { get { return (T)base[ key ]; } }

		protected abstract T CreateItem( string key );

		public T Add( string key )
		{
			// The notification comes only after CreateItem and InternalAdd both return, so if
			// either throws, no Add notification is sent and no item is returned.
			T item = this.CreateItem( key );
			this.InternalAdd( item );
			this.NotifyPropChange( PropertyIds.Add );
			return item;
		}

		public void Remove( T item )
		{
			// As in Add, NotifyPropChange runs only after InternalRemove returns, so a throwing
			// removal sends no Remove notification.
			this.InternalRemove( item );
			this.NotifyPropChange( PropertyIds.Remove );
		}
	}

	/// <summary>The columns of a band.</summary>
	[Serializable]
	public class ColumnsCollection : GridItemsCollection<UltraGridColumn>
	{
		private UltraGridBand band;

		internal ColumnsCollection( UltraGridBand band ) { this.band = band; }

		protected override UltraGridColumn CreateItem( string key ) { return new UltraGridColumn( key, this.band ); }

		/// <summary>
		/// A change inside any column is passed on wrapped in a Column change, with the original
		/// change info carried along so listeners can still see which sub property changed.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange ) { this.NotifyPropChange( PropertyIds.Column, propChange ); }

		/// <summary>
		/// Gives the tallest font set directly on a column header's own appearance. Headers without
		/// an appearance or font count as 0, and DefaultIfEmpty makes an empty collection yield 0
		/// instead of making Max throw. Example: header font heights 0, 13 and 16 give 16.
		/// </summary>
		internal int MaxHeaderFontHeight { get { return this.Cast<UltraGridColumn>( ).Select( c => c.Header.OwnFontHeight ).DefaultIfEmpty( ).Max( ); } }

		internal int MinHeightRequiredByColumns
		{
			get
			{
				// Only visible columns with a cell appearance that has a font take part. If none
				// qualify, DefaultIfEmpty makes the result 0 rather than an exception.
				return this.Cast<UltraGridColumn>( ).Where( c => ! c.Hidden && c.HasCellAppearance && null != c.CellAppearance.Font )
					.Select( c => c.CellAppearance.Font.Height ).DefaultIfEmpty( ).Max( );
			}
		}
	}

	/// <summary>The groups of a band.</summary>
	[Serializable]
	public class GroupsCollection : GridItemsCollection<UltraGridGroup>
	{
		private UltraGridBand band;

		internal GroupsCollection( UltraGridBand band ) { this.band = band; }

		protected override UltraGridGroup CreateItem( string key ) { return new UltraGridGroup( key, this.band ); }

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange ) { this.NotifyPropChange( PropertyIds.Group, propChange ); }

		/// <summary>
		/// Same rule as for columns: the largest own header font height among the groups, or 0 when
		/// there are no groups or no header fonts.
		/// </summary>
		internal int MaxHeaderFontHeight { get { return this.Cast<UltraGridGroup>( ).Select( g => g.Header.OwnFontHeight ).DefaultIfEmpty( ).Max( ); } }
	}

	/// <summary>The column filters of a band.</summary>
	[Serializable]
	public class ColumnFiltersCollection : GridItemsCollection<ColumnFilter>
	{
		protected override ColumnFilter CreateItem( string key ) { return new ColumnFilter( key ); }
	}

	/// <summary>The summaries of a band.</summary>
	[Serializable]
	public class SummarySettingsCollection : GridItemsCollection<SummarySettings>
	{
		protected override SummarySettings CreateItem( string key ) { return new SummarySettings( key ); }
	}

	/// <summary>The row layouts of a band.</summary>
	[Serializable]
	public class RowLayoutsCollection : GridItemsCollection<RowLayout>
	{
		protected override RowLayout CreateItem( string key ) { return new RowLayout( key ); }
	}

	/// <summary>The columns a band's rows are sorted by.</summary>
	public class SortedColumnsCollection
	{
		private UltraGridBand band;
		private List<UltraGridColumn> columns = new List<UltraGridColumn>( );
		/// <summary>
		/// Incremented on every change to the sorted list, so code holding an earlier value can
		/// tell by comparison that the sort set changed.
		/// </summary>
		internal int sortVersion;

		internal SortedColumnsCollection( UltraGridBand band ) { this.band = band; }

		public int Count { get { return this.columns.Count; } }

		public void Add( UltraGridColumn column )
		{
			this.columns.Add( column );
			this.BumpSortVersion( );
		}

		internal void VerifyColumns( )
		{
			// Drops each sorted column whose key no longer leads to that same column object in the
			// band's Columns, which happens when the column was replaced under the same key. The
			// version is bumped only if at least one entry went. Example: sorted [A, B] where B
			// was replaced by a new column keyed B leaves [A], and sortVersion rises by 1.
			if ( 0 < this.columns.RemoveAll( c => this.band.Columns[ c.Key ] != c ) )
				this.BumpSortVersion( );
		}

		internal void BumpSortVersion( ) { this.sortVersion++; }
	}

	/// <summary>The column scroll regions of a layout.</summary>
	public class ColScrollRegionsCollection
	{
		internal bool metricsDirty;

		internal void DirtyMetrics( ) { this.metricsDirty = true; }
	}

	/// <summary>The row scroll regions of a layout; a layout starts with one.</summary>
	public class RowScrollRegionsCollection
	{
		private List<RowScrollRegion> regions = new List<RowScrollRegion>( );

		/// <summary>
		/// A layout's collection starts with one region, so Count is 1 and index 0 is valid from
		/// construction on.
		/// </summary>
		internal RowScrollRegionsCollection( UltraGridLayout layout ) { this.regions.Add( new RowScrollRegion( layout ) ); }

		public int Count { get { return this.regions.Count; } }

		public RowScrollRegion this[ int index ] { get { return this.regions[ index ]; } }

		internal void DirtyAllVisibleRows( ) { this.DirtyAllVisibleRows( true ); }

		/// <summary>
		/// Each region only drops its cached list here; the list is rebuilt lazily on that region's
		/// next VisibleRows read.
		/// </summary>
		internal void DirtyAllVisibleRows( bool recreateRows )
		{
			foreach ( RowScrollRegion region in this.regions )
				region.DirtyVisibleRows( );
		}
	}

	/// <summary>The rows of a layout, in display order.</summary>
	public class RowsCollection
	{
		private UltraGridLayout layout;
		private List<UltraGridRow> rows = new List<UltraGridRow>( );
		internal bool fireInitializeRowsOnAllRow;

		internal RowsCollection( UltraGridLayout layout ) { this.layout = layout; }

		public int Count { get { return this.rows.Count; } }

		public UltraGridRow this[ int index ] { get { return this.rows[ index ]; } }

		/// <summary>
		/// Skips null slots; RowScrollRegion builds its visible rows from this sequence, so null
		/// entries never become VisibleRow objects.
		/// </summary>
		internal IEnumerable<UltraGridRow> NonNullItems { get { return this.rows.Where( r => null != r ); } }

		internal void Add( UltraGridRow row )
		{
			// After the row is stored, every scroll region's visible row cache is cleared, so the
			// next VisibleRows read in any region includes the new row.
			this.rows.Add( row );
			this.layout.RowScrollRegions.DirtyAllVisibleRows( );
		}
	}
}
