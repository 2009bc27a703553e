/*
 * Headers of columns, groups and bands share a caption, visibility, an appearance and a text
 * orientation, and each one keeps the object it belongs to. Subclasses reach their band through
 * that owner. The caption falls back to the owner's key. Appearance resolution merges the header's
 * own appearance first and then the band's and layout's overrides. BandHeader measures its caption
 * once into the layout's cache and adds the header border on both sides.
 */
namespace Infragistics.Win.UltraWinGrid
{
	using System;

	using Infragistics.Shared;
	using Infragistics.Win;

	/// <summary>The header of a column, a group or a band.</summary>
	[Serializable]
	public abstract class HeaderBase : SubObjectBase
	{
		#region Fields

		/// <summary>
		/// Not serialized, so after deserialization the owner is null. The caption then has no key
		/// to fall back on, and a column header reports no band until Initialize sets the owner
		/// again.
		/// </summary>
		[NonSerialized]
		internal KeyedSubObjectBase owner;
		private string caption;
		internal bool hidden;
		private Appearance appearance;
		private TextOrientationInfo textOrientation;

		#endregion // Fields

		#region Properties

		internal abstract UltraGridBand Band { get; }

		/// <summary>
		/// An explicit caption wins; otherwise the owner's key is used. Example: no caption and an
		/// owner keyed "Name" give "Name". Assigning null restores the fallback.
		/// </summary>
		public string Caption { get { return null != this.caption ? this.caption : ( null != this.owner ? this.owner.Key : null ); } set { this.caption = value; this.NotifyPropChange( PropertyIds.Caption ); } }

		public bool Hidden { get { return this.hidden; } set { this.hidden = value; this.NotifyPropChange( PropertyIds.Hidden ); } }

		/// <summary>
		/// Reading creates an empty Appearance when none exists, and that object is then kept.
		/// Setting null makes the next read create a fresh one.
		/// </summary>
		public Appearance Appearance { get { return null != this.appearance ? this.appearance : ( this.appearance = new Appearance( ) ); } set { this.appearance = value; this.NotifyPropChange( PropertyIds.Appearance ); } }

		public TextOrientationInfo TextOrientation { get { return this.textOrientation; } set { this.textOrientation = value; this.NotifyPropChange( PropertyIds.TextOrientation ); } }

		internal bool HiddenResolved { get { return this.hidden; } }

		internal TextOrientationInfo TextOrientationResolved { get { return this.textOrientation; } }

		/// <summary>
		/// Reads the stored appearance without creating one, giving 0 when there is no appearance
		/// or no font.
		/// </summary>
		internal int OwnFontHeight { get { return null != this.appearance && null != this.appearance.Font ? this.appearance.Font.Height : 0; } }

		#endregion // Properties

		/// <summary>
		/// The header's own appearance is merged first. The band's and then the layout's header
		/// override follow through MergeOverrideAppearance, and that step is skipped when the
		/// header has no band.
		/// </summary>
		internal void ResolveAppearance( ref AppearanceData appearance, AppearancePropFlags flags )
		{
			if ( null != this.appearance )
				this.appearance.MergeData( ref appearance, flags );

			if ( null != this.Band )
				this.Band.MergeOverrideAppearance( UltraGridOverride.OverrideAppearanceIndex.Header, ref appearance, flags );
		}
	}

	/// <summary>The header of a column.</summary>
	[Serializable]
	public class ColumnHeader : HeaderBase
	{
		internal UltraGridColumn Column { get { return (UltraGridColumn)this.owner; } }

		/// <summary>
		/// Null while no column is attached, which also makes ResolveAppearance skip the override
		/// step.
		/// </summary>
		internal override UltraGridBand Band { get { return null != this.Column ? this.Column.Band : null; } }

		internal void Initialize( UltraGridColumn column ) { this.owner = column; }
	}

	/// <summary>The header of a group.</summary>
	[Serializable]
	public class GroupHeader : HeaderBase
	{
		internal GroupHeader( UltraGridGroup group ) { this.owner = group; }

		internal override UltraGridBand Band { get { return ( (UltraGridGroup)this.owner ).Band; } }
	}

	/// <summary>The header of a band; it starts hidden.</summary>
	[Serializable]
	public class BandHeader : HeaderBase
	{
		internal BandHeader( UltraGridBand band )
		{
			this.owner = band;
			// Band headers start hidden, so GetBandHeaderHeight returns 0 until Hidden is set to
			// false.
			this.hidden = true;
		}

		internal override UltraGridBand Band { get { return (UltraGridBand)this.owner; } }

		internal int GetBandHeaderHeight( )
		{
			if ( this.HiddenResolved )
				return 0;

			UltraGridLayout layout = this.Band.Layout;
			int height;

			// The caption height is measured once per header and stored in the layout's
			// dictionary; this method never updates an existing entry.
			if ( ! layout.cachedCaptionHeights.TryGetValue( this, out height ) )
			{
				AppearanceData appearance = new AppearanceData( );
				this.ResolveAppearance( ref appearance, AppearancePropFlags.FontData );
				height = layout.CalculateFontSize( ref appearance, this.Caption, -1, this.TextOrientationResolved ).Height;
				layout.cachedCaptionHeights[ this ] = height;
			}

			// The border thickness is added for both edges. Example: a cached caption height of 13
			// and a thickness of 2 give 13 + 4 = 17.
			return height + 2 * this.Band.HeaderBorderThickness;
		}
	}
}
