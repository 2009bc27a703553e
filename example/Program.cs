/*
 * Builds a Customers band and an Orders band, passing Customers when constructing Orders. It
 * enlarges the header font and gives Orders two header lines, then prints each band's column
 * header height. It logs what Orders reports when a column width changes, and finally copies that
 * column through binary serialization and prints the copy.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

internal static class Program
{
	private static void Main( )
	{
		UltraGrid grid = new UltraGrid( );
		UltraGridBand customers = new UltraGridBand( "Customers", grid.DisplayLayout, null );
		UltraGridBand orders = new UltraGridBand( "Orders", grid.DisplayLayout, customers );
		customers.Columns.Add( "Name" );
		UltraGridColumn total = orders.Columns.Add( "Total" );
		orders.Columns.Add( "Date" );

		grid.DisplayLayout.Override.HeaderAppearance.Font = new Font( FontFamily.GenericSansSerif, 14 );
		orders.ColHeaderLines = 2;
		foreach ( UltraGridBand band in grid.DisplayLayout.SortedBands )
			Console.WriteLine( "{0}: column header height {1}", band.Key, band.GetColumnHeaderHeight( ) );

		// Subscribed before the width is set so that change is reported.
		orders.SubObjectPropChanged += delegate( PropChangeInfo change )
		{
			Console.WriteLine( "Orders raised {0}, from {1} {2}", change.PropId, change.Trigger.PropId, change.Trigger.Trigger.PropId );
		};
		total.Width = 140;

		BinaryFormatter formatter = new BinaryFormatter( );
		using ( MemoryStream stream = new MemoryStream( ) )
		{
			formatter.Serialize( stream, total );
			// Rewinds so Deserialize reads from the start of the bytes just written.
			stream.Position = 0;
			UltraGridColumn loaded = (UltraGridColumn)formatter.Deserialize( stream );
			Console.WriteLine( "Loaded column {0}, width {1}", loaded.Key, loaded.Width );
		}
	}
}
