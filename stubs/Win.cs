// A small stand-in for the maker's Infragistics shared libraries, written from this project's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Infragistics.Win
{
	/// <summary>A boolean that can be left to a default.</summary>
	public enum DefaultableBoolean { Default, True, False }

	/// <summary>The border style of an element.</summary>
	public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised }

	/// <summary>A glyph that can be measured.</summary>
	public enum GlyphType { CheckBox }

	/// <summary>When to show the ink button.</summary>
	public enum ShowInkButton { Default, Never, Always }

	/// <summary>When to show buttons.</summary>
	public enum ButtonDisplayStyle { Default, Always, OnMouseEnter }

	/// <summary>The appearance properties to merge.</summary>
	[Flags]
	public enum AppearancePropFlags { FontData = 0x8 }

	/// <summary>Resolved appearance values.</summary>
	public struct AppearanceData
	{
		private Font font;

		public Font Font
		{
			get { return this.font; }
			set { this.font = value; }
		}
	}

	/// <summary>A set of appearance settings.</summary>
	[Serializable]
	public class Appearance
	{
		private Font font;

		public Font Font
		{
			get { return this.font; }
			set { this.font = value; }
		}

		public void MergeData( ref AppearanceData data, AppearancePropFlags flags )
		{
			if ( ( flags & AppearancePropFlags.FontData ) != 0 && data.Font == null && this.font != null )
				data.Font = this.font;
		}
	}

	/// <summary>Holds an appearance.</summary>
	[Serializable]
	public class AppearanceHolder
	{
		private Appearance appearance;

		public Appearance Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; }
		}
	}

	/// <summary>The angle of a text.</summary>
	[Serializable]
	public class TextOrientationInfo
	{
		public static readonly TextOrientationInfo Horizontal = new TextOrientationInfo( 0 );

		private int degrees;

		public TextOrientationInfo( int degrees )
		{
			this.degrees = degrees;
		}

		public int Degrees { get { return this.degrees; } }

		public override bool Equals( object obj )
		{
			TextOrientationInfo other = obj as TextOrientationInfo;

			return other != null && other.degrees == this.degrees;
		}

		public override int GetHashCode( )
		{
			return this.degrees;
		}
	}

	/// <summary>The element a control draws.</summary>
	public class UIElement
	{
		private Control control;

		public UIElement( Control control )
		{
			this.control = control;
		}

		public Control Control { get { return this.control; } }
	}

	/// <summary>Measures glyphs.</summary>
	public class UIElementDrawParams
	{
		public static Size GetGlyphSize( GlyphType glyph, UIElement element )
		{
			Bitmap bitmap = null;
			Graphics graphics = null;

			try
			{
				if ( element != null && element.Control != null )
					graphics = element.Control.CreateGraphics( );
				else
				{
					bitmap = new Bitmap( 1, 1 );
					graphics = Graphics.FromImage( bitmap );
				}

				return CheckBoxRenderer.GetGlyphSize( graphics, CheckBoxState.UncheckedNormal );
			}
			finally
			{
				if ( graphics != null )
					graphics.Dispose( );

				if ( bitmap != null )
					bitmap.Dispose( );
			}
		}
	}

	/// <summary>A list of values.</summary>
	[Serializable]
	public class ValueList
	{
	}

	/// <summary>Provides value appearances.</summary>
	public interface IValueAppearance { }

	/// <summary>Provides value lists.</summary>
	public interface IValueListsCollectionProvider { }

	/// <summary>Provides selection strategies.</summary>
	public interface ISelectionStrategyProvider { }
}
