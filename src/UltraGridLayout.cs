/*
 * Holds a grid's layout state: the root override, sorted bands, rows, scroll regions, view style
 * and grid element, most of them created on first read. Changes raised by the layout's own
 * override arrive in OnSubObjectPropChanged. That handler dirties cached style values, drops
 * cached caption heights, marks the grid element fully dirty and invalidates the grid. The counter
 * fields are version stamps that the Bump methods increment. CalculateFontSize measures rotated
 * text for callers such as a column's card label size.
 */
namespace Infragistics.Win.UltraWinGrid
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	using Infragistics.Shared;
	using Infragistics.Win;

	/// <summary>The bands, rows, regions and settings that a grid displays.</summary>
	public class UltraGridLayout : SubObjectBase
	{
		#region Fields

		private UltraGridBase grid;
		private UltraGridOverride overrideObj;
		private List<UltraGridBand> sortedBands = new List<UltraGridBand>( );
		private RowsCollection rows;
		private RowScrollRegionsCollection rowScrollRegions;
		private ColScrollRegionsCollection colScrollRegions = new ColScrollRegionsCollection( );
		private ViewStyle viewStyle = ViewStyle.MultiBand;
		private ViewStyleBand viewStyleBand;
		private ViewStyleBase viewStyleImpl;
		private UIElement uiElement;
		private bool initializingAllSubItems, synchronizedColListsDirty;

		internal bool gridElementDirty, gridElementFullyDirty;
		internal int grandVerifyVersion, cellChildElementsCacheVersion, scrollableRowCountVersion, verifyEditorVersion;
		/// <summary>
		/// Caption heights keyed by band header; OnOverrideChanged drops one band's entry, and a
		/// change to the layout's override clears them all.
		/// </summary>
		internal Dictionary<BandHeader, int> cachedCaptionHeights = new Dictionary<BandHeader, int>( );

		#endregion // Fields

		#region Constructors

		/// <summary>
		/// Initializes a new layout that belongs to no grid.
		/// </summary>
		public UltraGridLayout( ) : this( null )
		{
		}

		/// <summary>
		/// grid may be null, as it is with the public constructor; Font then falls back to
		/// Control.DefaultFont, and UIElement is built with a null grid.
		/// </summary>
		internal UltraGridLayout( UltraGridBase grid )
		{
			this.grid = grid;
			this.viewStyleImpl = new ViewStyleBase( this );
		}

		#endregion // Constructors

		#region Properties

		public UltraGridBase Grid { get { return this.grid; } }

		/// <summary>
		/// True only for the layout the grid currently uses as its DisplayLayout; a layout without
		/// a grid is never the display layout.
		/// </summary>
		internal bool IsDisplayLayout { get { return null != this.grid && this == this.grid.DisplayLayout; } }

		/// <summary>
		/// This property and IsExportLayout return false for every instance of this class.
		/// </summary>
		internal bool IsPrintLayout { get { return false; } }

		internal bool IsExportLayout { get { return false; } }

		internal bool InitializingAllSubItems { get { return this.initializingAllSubItems; } set { this.initializingAllSubItems = value; } }

		internal bool SynchronizedColListsDirty { get { return this.synchronizedColListsDirty; } set { this.synchronizedColListsDirty = value; } }

		public UltraGridOverride Override
		{
			get
			{
				if ( null == this.overrideObj )
				{
					this.overrideObj = new UltraGridOverride( );
					// The handler is attached once, when the override is created, so every setting
					// changed on it reaches OnSubObjectPropChanged.
					this.overrideObj.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
				}

				return this.overrideObj;
			}
		}

		internal bool HasOverride { get { return null != this.overrideObj; } }

		public List<UltraGridBand> SortedBands { get { return this.sortedBands; } }

		public RowsCollection Rows { get { return null != this.rows ? this.rows : ( this.rows = new RowsCollection( this ) ); } }

		internal bool IsRowsCollectionAllocated { get { return null != this.rows; } }

		public RowScrollRegionsCollection RowScrollRegions { get { return null != this.rowScrollRegions ? this.rowScrollRegions : ( this.rowScrollRegions = new RowScrollRegionsCollection( this ) ); } }

		/// <summary>
		/// The collection is allocated together with the layout, so create has no effect and the
		/// same collection is returned each time.
		/// </summary>
		internal ColScrollRegionsCollection GetColScrollRegions( bool create ) { return this.colScrollRegions; }

		public ViewStyle ViewStyle { get { return this.viewStyle; } set { this.viewStyle = value; } }

		public ViewStyleBand ViewStyleBand { get { return this.viewStyleBand; } set { this.viewStyleBand = value; } }

		internal ViewStyleBase ViewStyleImpl { get { return this.viewStyleImpl; } }

		internal UIElement UIElement { get { return null != this.uiElement ? this.uiElement : ( this.uiElement = new UIElement( this.grid ) ); } }

		#endregion // Properties

		#region Metrics

		private Font Font { get { return null != this.grid ? this.grid.Font : Control.DefaultFont; } }

		internal int DefaultFontHeight { get { return this.Font.Height; } }

		/// <summary>
		/// Measures text and returns its bounding size after rotation. A negative width measures
		/// one unwrapped line; any other width wraps the text at that width with unlimited height.
		/// </summary>
		internal Size CalculateFontSize( ref AppearanceData appearance, string text, int width, TextOrientationInfo textOrientation )
		{
			// The appearance's font wins; without one, the grid's font is used, or
			// Control.DefaultFont when there is no grid.
			Font font = null != appearance.Font ? appearance.Font : this.Font;
			Size size = width < 0
				? TextRenderer.MeasureText( text, font, Size.Empty, TextFormatFlags.SingleLine )
				: TextRenderer.MeasureText( text, font, new Size( width, int.MaxValue ), TextFormatFlags.WordBreak );

			// A null orientation counts as 0 degrees and leaves the measured size unchanged.
			double angle = ( null != textOrientation ? textOrientation.Degrees : 0 ) * Math.PI / 180;
			double cos = Math.Abs( Math.Cos( angle ) ), sin = Math.Abs( Math.Sin( angle ) );

			// Bounding box of the rotated rectangle: 80 by 15 turned 90 degrees gives 15 by 80,
			// and turned 45 degrees gives about 67 by 67, since each side is 95 times 0.7071.
			return new Size( (int)Math.Round( size.Width * cos + size.Height * sin ), (int)Math.Round( size.Width * sin + size.Height * cos ) );
		}

		/// <summary>
		/// None takes no pixels, Inset and Raised take two, and every other style takes one.
		/// </summary>
		internal int GetBorderThickness( UIElementBorderStyle borderStyle )
		{
			switch ( borderStyle )
			{
				case UIElementBorderStyle.None:
					return 0;
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.Raised:
					return 2;
				default:
					return 1;
			}
		}

		/// <summary>
		/// False exactly for Inset and Raised, the two styles that GetBorderThickness gives two
		/// pixels.
		/// </summary>
		internal bool CanMergeAdjacentBorders( UIElementBorderStyle borderStyle )
		{
			return UIElementBorderStyle.Inset != borderStyle && UIElementBorderStyle.Raised != borderStyle;
		}

		#endregion // Metrics

		#region Versions and Dirtying

		internal void BumpGrandVerifyVersion( ) { this.grandVerifyVersion++; }

		internal void BumpCellChildElementsCacheVersion( ) { this.cellChildElementsCacheVersion++; }

		internal void BumpScrollableRowCountVersion( ) { this.scrollableRowCountVersion++; }

		/// <summary>
		/// The band argument is not used; the one layout-wide counter is incremented whichever band
		/// is passed.
		/// </summary>
		internal void BumpVerifyEditorVersionNumber( UltraGridBand band ) { this.verifyEditorVersion++; }

		internal void DirtyGridElement( ) { this.DirtyGridElement( false ); }

		internal void DirtyGridElement( bool dirtyChildElements ) { this.DirtyGridElement( dirtyChildElements, true ); }

		/// <summary>
		/// gridElementDirty is always set. The fully dirty flag is only ever raised here, so a
		/// later call with false leaves it true. The grid is invalidated only when invalidate is
		/// true and a grid exists.
		/// </summary>
		internal void DirtyGridElement( bool dirtyChildElements, bool invalidate )
		{
			this.gridElementDirty = true;
			this.gridElementFullyDirty |= dirtyChildElements;

			if ( invalidate && null != this.grid )
				this.grid.Invalidate( );
		}

		internal void ClearCachedCaptionHeight( ) { this.cachedCaptionHeights.Clear( ); }

		/// <summary>
		/// Drops the cached caption height for this band's header only and bumps that band's row
		/// height version, leaving other bands' cached heights in place.
		/// </summary>
		internal void OnOverrideChanged( PropChangeInfo propChange, UltraGridBand band )
		{
			this.cachedCaptionHeights.Remove( band.Header );
			band.BumpMajorRowHeightVersion( );
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// Only changes raised by this layout's own override are handled; changes from any
			// other source are ignored.
			if ( propChange.Source != this.overrideObj )
				return;

			StyleUtils.DirtyCachedPropertyVals( this );
			this.ClearCachedCaptionHeight( );
			this.DirtyGridElement( true );
		}

		#endregion // Versions and Dirtying
	}
}
