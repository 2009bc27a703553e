/*
 * Holds a set of override settings in which -1 or the enum's Default value means not set, and the
 * ShouldSerialize methods report which settings are set. A column's header check box getters pass
 * those methods to the band as the test for whether an override supplies a value. Every setter
 * stores its value through Set, which always raises a change notification, so a layout subscribed
 * to this override sees each change. The nine appearances live in one array indexed by
 * OverrideAppearanceIndex. Each is created on first read and merged into resolved appearance data
 * only when present.
 */
namespace Infragistics.Win.UltraWinGrid
{
	using System;

	using Infragistics.Shared;
	using Infragistics.Win;

	/// <summary>Settings that a band, or the whole layout, overrides.</summary>
	[Serializable]
	public class UltraGridOverride : SubObjectBase
	{
		/// <summary>Identifies one of the override's appearances.</summary>
		public enum OverrideAppearanceIndex { Header, Row, RowAlternate, Cell, ActiveRow, ActiveCell, SelectedRow, SelectedCell, EditCell }

		#region Fields

		/// <summary>
		/// Parallel to OverrideAppearanceIndex: entry i is the property id of the appearance whose
		/// enum value is i, so ActiveCell, value 5, reports ActiveCellAppearance. A new enum member
		/// needs an entry at the same position here, because this array's length also sets the size
		/// of the appearance store.
		/// </summary>
		private static readonly PropertyIds[] AppearancePropIds = new PropertyIds[] { PropertyIds.HeaderAppearance, PropertyIds.RowAppearance,
			PropertyIds.RowAlternateAppearance, PropertyIds.CellAppearance, PropertyIds.ActiveRowAppearance, PropertyIds.ActiveCellAppearance,
			PropertyIds.SelectedRowAppearance, PropertyIds.SelectedCellAppearance, PropertyIds.EditCellAppearance };

		/// <summary>
		/// Slots stay null until their appearance is read or assigned.
		/// </summary>
		private Appearance[] appearances = new Appearance[ AppearancePropIds.Length ];
		/// <summary>
		/// -1 marks each of these integers as not set, and the matching ShouldSerialize methods
		/// test for it.
		/// </summary>
		private int minRowHeight = -1, cellPadding = -1, cellSpacing = -1, specialRowSeparatorHeight = -1;
		private UIElementBorderStyle borderStyleRow, borderStyleCell, borderStyleHeader;
		private RowSizing rowSizing;
		private TipStyle tipStyleScroll;
		private RowFilterMode rowFilterMode;
		private DefaultableBoolean wrapHeaderText;
		private SpecialRowSeparator specialRowSeparator;
		private HeaderCheckBoxVisibility headerCheckBoxVisibility;
		private HeaderCheckBoxAlignment headerCheckBoxAlignment;

		#endregion // Fields

		#region Properties

		public int MinRowHeight { get { return this.minRowHeight; } set { this.Set( ref this.minRowHeight, value, PropertyIds.MinRowHeight ); } }

		public int CellPadding { get { return this.cellPadding; } set { this.Set( ref this.cellPadding, value, PropertyIds.CellPadding ); } }

		public int CellSpacing { get { return this.cellSpacing; } set { this.Set( ref this.cellSpacing, value, PropertyIds.CellSpacing ); } }

		public UIElementBorderStyle BorderStyleRow { get { return this.borderStyleRow; } set { this.Set( ref this.borderStyleRow, value, PropertyIds.BorderStyleRow ); } }

		public UIElementBorderStyle BorderStyleCell { get { return this.borderStyleCell; } set { this.Set( ref this.borderStyleCell, value, PropertyIds.BorderStyleCell ); } }

		public UIElementBorderStyle BorderStyleHeader { get { return this.borderStyleHeader; } set { this.Set( ref this.borderStyleHeader, value, PropertyIds.BorderStyleHeader ); } }

		public RowSizing RowSizing { get { return this.rowSizing; } set { this.Set( ref this.rowSizing, value, PropertyIds.RowSizing ); } }

		public TipStyle TipStyleScroll { get { return this.tipStyleScroll; } set { this.Set( ref this.tipStyleScroll, value, PropertyIds.TipStyleScroll ); } }

		public RowFilterMode RowFilterMode { get { return this.rowFilterMode; } set { this.Set( ref this.rowFilterMode, value, PropertyIds.RowFilterMode ); } }

		public DefaultableBoolean WrapHeaderText { get { return this.wrapHeaderText; } set { this.Set( ref this.wrapHeaderText, value, PropertyIds.WrapHeaderText ); } }

		public SpecialRowSeparator SpecialRowSeparator { get { return this.specialRowSeparator; } set { this.Set( ref this.specialRowSeparator, value, PropertyIds.SpecialRowSeparator ); } }

		public int SpecialRowSeparatorHeight { get { return this.specialRowSeparatorHeight; } set { this.Set( ref this.specialRowSeparatorHeight, value, PropertyIds.SpecialRowSeparatorHeight ); } }

		public HeaderCheckBoxVisibility HeaderCheckBoxVisibility { get { return this.headerCheckBoxVisibility; } set { this.Set( ref this.headerCheckBoxVisibility, value, PropertyIds.HeaderCheckBoxVisibility ); } }

		public HeaderCheckBoxAlignment HeaderCheckBoxAlignment { get { return this.headerCheckBoxAlignment; } set { this.Set( ref this.headerCheckBoxAlignment, value, PropertyIds.HeaderCheckBoxAlignment ); } }

		/// <summary>
		/// Reading an appearance property creates the appearance, so these getters never return
		/// null; MergeAppearance, in contrast, skips slots that have never been read or assigned.
		/// </summary>
		public Appearance HeaderAppearance { get { return this.GetAppearance( OverrideAppearanceIndex.Header ); } set { this.SetAppearance( OverrideAppearanceIndex.Header, value ); } }

		public Appearance RowAppearance { get { return this.GetAppearance( OverrideAppearanceIndex.Row ); } set { this.SetAppearance( OverrideAppearanceIndex.Row, value ); } }

		public Appearance RowAlternateAppearance { get { return this.GetAppearance( OverrideAppearanceIndex.RowAlternate ); } set { this.SetAppearance( OverrideAppearanceIndex.RowAlternate, value ); } }

		public Appearance CellAppearance { get { return this.GetAppearance( OverrideAppearanceIndex.Cell ); } set { this.SetAppearance( OverrideAppearanceIndex.Cell, value ); } }

		public Appearance ActiveRowAppearance { get { return this.GetAppearance( OverrideAppearanceIndex.ActiveRow ); } set { this.SetAppearance( OverrideAppearanceIndex.ActiveRow, value ); } }

		public Appearance ActiveCellAppearance { get { return this.GetAppearance( OverrideAppearanceIndex.ActiveCell ); } set { this.SetAppearance( OverrideAppearanceIndex.ActiveCell, value ); } }

		public Appearance SelectedRowAppearance { get { return this.GetAppearance( OverrideAppearanceIndex.SelectedRow ); } set { this.SetAppearance( OverrideAppearanceIndex.SelectedRow, value ); } }

		public Appearance SelectedCellAppearance { get { return this.GetAppearance( OverrideAppearanceIndex.SelectedCell ); } set { this.SetAppearance( OverrideAppearanceIndex.SelectedCell, value ); } }

		public Appearance EditCellAppearance { get { return this.GetAppearance( OverrideAppearanceIndex.EditCell ); } set { this.SetAppearance( OverrideAppearanceIndex.EditCell, value ); } }

		#endregion // Properties

		#region ShouldSerialize

		/// <summary>
		/// By the component model naming pattern, designer serialization calls these methods to
		/// decide whether a property is written; each returns true only when the value differs from
		/// its not-set marker.
		/// </summary>
		public bool ShouldSerializeMinRowHeight( ) { return -1 != this.minRowHeight; }

		public bool ShouldSerializeCellPadding( ) { return -1 != this.cellPadding; }

		public bool ShouldSerializeCellSpacing( ) { return -1 != this.cellSpacing; }

		public bool ShouldSerializeBorderStyleRow( ) { return UIElementBorderStyle.Default != this.borderStyleRow; }

		public bool ShouldSerializeBorderStyleCell( ) { return UIElementBorderStyle.Default != this.borderStyleCell; }

		public bool ShouldSerializeBorderStyleHeader( ) { return UIElementBorderStyle.Default != this.borderStyleHeader; }

		public bool ShouldSerializeRowSizing( ) { return RowSizing.Default != this.rowSizing; }

		public bool ShouldSerializeTipStyleScroll( ) { return TipStyle.Default != this.tipStyleScroll; }

		public bool ShouldSerializeRowFilterMode( ) { return RowFilterMode.Default != this.rowFilterMode; }

		public bool ShouldSerializeWrapHeaderText( ) { return DefaultableBoolean.Default != this.wrapHeaderText; }

		public bool ShouldSerializeSpecialRowSeparator( ) { return SpecialRowSeparator.Default != this.specialRowSeparator; }

		public bool ShouldSerializeSpecialRowSeparatorHeight( ) { return -1 != this.specialRowSeparatorHeight; }

		public bool ShouldSerializeHeaderCheckBoxVisibility( ) { return HeaderCheckBoxVisibility.Default != this.headerCheckBoxVisibility; }

		public bool ShouldSerializeHeaderCheckBoxAlignment( ) { return HeaderCheckBoxAlignment.Default != this.headerCheckBoxAlignment; }

		#endregion // ShouldSerialize

		#region Helpers

		/// <summary>
		/// Assigns and notifies with no equality check, so setting the same value again still
		/// raises a change.
		/// </summary>
		private void Set<T>( ref T field, T value, PropertyIds propId )
		{
			field = value;
			this.NotifyPropChange( propId );
		}

		/// <summary>
		/// Creates the slot's appearance on first read, so the getter never returns null.
		/// </summary>
		private Appearance GetAppearance( OverrideAppearanceIndex index )
		{
			if ( null == this.appearances[ (int)index ] )
				this.appearances[ (int)index ] = new Appearance( );

			return this.appearances[ (int)index ];
		}

		/// <summary>
		/// Assigning null empties the slot, and the next read creates a fresh appearance; the
		/// notification uses the property id at the same index.
		/// </summary>
		private void SetAppearance( OverrideAppearanceIndex index, Appearance appearance )
		{
			this.appearances[ (int)index ] = appearance;
			this.NotifyPropChange( AppearancePropIds[ (int)index ] );
		}

		/// <summary>
		/// Passes flags to MergeData on an existing appearance; an empty slot leaves the caller's
		/// data as it was and creates nothing.
		/// </summary>
		internal void MergeAppearance( OverrideAppearanceIndex index, ref AppearanceData appearance, AppearancePropFlags flags )
		{
			if ( null != this.appearances[ (int)index ] )
				this.appearances[ (int)index ].MergeData( ref appearance, flags );
		}

		#endregion // Helpers
	}
}
