namespace Infragistics.Win.UltraWinGrid
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>The base of the grid controls: a control with a display layout.</summary>
	public class UltraGridBase : Control
	{
		private UltraGridLayout displayLayout;
		private bool inInitializeLayout;

		/// <summary>
		/// The layout is created on first read.
		/// </summary>
		public UltraGridLayout DisplayLayout { get { return null != this.displayLayout ? this.displayLayout : ( this.displayLayout = new UltraGridLayout( this ) ); } }

		internal bool InInitializeLayout { get { return this.inInitializeLayout; } }
	}

	/// <summary>The data grid control.</summary>
	public class UltraGrid : UltraGridBase
	{
		public event EventHandler<BeforeRowResizeEventArgs> BeforeRowResize;

		public event EventHandler<RowEventArgs> AfterRowResize;

		/// <summary>
		/// The id picks both the handler and the cast of e. Arguments of the wrong type throw
		/// InvalidCastException. An id with no case, or an event without handlers, does nothing.
		/// </summary>
		internal void FireEvent( GridEventIds id, EventArgs e )
		{
			switch ( id )
			{
				case GridEventIds.BeforeRowResize:
					if ( null != this.BeforeRowResize )
						this.BeforeRowResize( this, (BeforeRowResizeEventArgs)e );
					break;
				case GridEventIds.AfterRowResize:
					if ( null != this.AfterRowResize )
						this.AfterRowResize( this, (RowEventArgs)e );
					break;
			}
		}
	}

	/// <summary>The arguments of an event about a row.</summary>
	public class RowEventArgs : EventArgs
	{
		private UltraGridRow row;

		public RowEventArgs( UltraGridRow row ) { this.row = row; }

		public UltraGridRow Row { get { return this.row; } }
	}

	/// <summary>The arguments of the event fired before a row is resized; setting Cancel keeps its height.</summary>
	public class BeforeRowResizeEventArgs : CancelEventArgs
	{
		private UltraGridRow row;
		private int newHeight;

		public BeforeRowResizeEventArgs( UltraGridRow row, int newHeight ) { this.row = row; this.newHeight = newHeight; }

		public UltraGridRow Row { get { return this.row; } }

		public int NewHeight { get { return this.newHeight; } }
	}
}
