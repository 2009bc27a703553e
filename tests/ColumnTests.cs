/*
 * Tests that an UltraGridColumn survives a BinaryFormatter round trip, and that it loads entries
 * written under older names. For the older names, a fake object writes the entries and SetType
 * makes the formatter build a column from them. Saving that loaded column again shows which names
 * and converted values it now writes.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Xunit;

public class ColumnTests
{
	/// <summary>
	/// Writes entries under older names with values in older forms: a bool for AutoEdit, the string
	/// "Upper" for Case, and a type name string for DataType. It also writes a Width that cannot be
	/// read as a number.
	/// </summary>
	[Serializable]
	private class OldColumnData : ISerializable
	{
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			info.SetType( typeof( UltraGridColumn ) );
			info.AddValue( "Key", "Old" );
			info.AddValue( "AutoEdit", false );
			info.AddValue( "Case", "Upper" );
			info.AddValue( "DataType", "System.Drawing.Color" );
			info.AddValue( "FieldLen", 12 );
			info.AddValue( "MinDate", new DateTime( 2000, 1, 1 ) );
			info.AddValue( "MaxDate", new DateTime( 2010, 1, 1 ) );
			info.AddValue( "ValueListControl", "ValueList1" );
			info.AddValue( "Width", "wide" );
		}
	}

	/// <summary>
	/// Position is reset to 0 before reading, so Deserialize starts at the beginning of what
	/// Serialize wrote.
	/// </summary>
	private static object RoundTrip( object graph )
	{
		BinaryFormatter formatter = new BinaryFormatter( );
		using ( MemoryStream stream = new MemoryStream( ) )
		{
			formatter.Serialize( stream, graph );
			stream.Position = 0;
			return formatter.Deserialize( stream );
		}
	}

	/// <summary>
	/// GetObjectData is called directly, so the test can read the entry names and values a column
	/// writes.
	/// </summary>
	private static SerializationInfo Save( UltraGridColumn column )
	{
		SerializationInfo info = new SerializationInfo( typeof( UltraGridColumn ), new FormatterConverter( ) );
		column.GetObjectData( info, new StreamingContext( ) );
		return info;
	}

	[Fact]
	public void SavedColumnLoadsBack( )
	{
		UltraGridBand band = new UltraGridBand( "Orders", new UltraGridLayout( ), null );
		UltraGridColumn column = band.Columns.Add( "Total" );
		column.Width = 140;
		column.Hidden = true;
		column.Style = ColumnStyle.CheckBox;
		column.MaxLength = 8;
		column.Header.Caption = "Sum";
		column.CellAppearance.Font = new System.Drawing.Font( "Arial", 12 );
		column.Tag = "tag";
		column.HeaderCheckBoxVisibility = HeaderCheckBoxVisibility.Always;
		column.HeaderCheckBoxAlignment = HeaderCheckBoxAlignment.Top;

		UltraGridColumn loaded = (UltraGridColumn)RoundTrip( column );

		Assert.Equal( "Total", loaded.Key );
		Assert.Equal( 140, loaded.Width );
		Assert.True( loaded.Hidden );
		Assert.Equal( ColumnStyle.CheckBox, loaded.Style );
		Assert.Equal( 8, loaded.MaxLength );
		Assert.Equal( "Sum", loaded.Header.Caption );
		Assert.Equal( 12, loaded.CellAppearance.Font.Size );
		Assert.Equal( "tag", loaded.Tag );
		Assert.Equal( HeaderCheckBoxVisibility.Always, loaded.HeaderCheckBoxVisibility );
		Assert.Equal( HeaderCheckBoxAlignment.Top, loaded.HeaderCheckBoxAlignment );
	}

	[Fact]
	public void ColumnLoadsFromOlderEntryNames( )
	{
		UltraGridColumn loaded = (UltraGridColumn)RoundTrip( new OldColumnData( ) );

		Assert.Equal( "Old", loaded.Key );
		// AutoEdit false loads as AutoCompleteMode.None, FieldLen as MaxLength, and MinDate and
		// MaxDate as MinValue and MaxValue. The Width "wide" cannot be converted, so the width
		// stays 100.
		Assert.Equal( AutoCompleteMode.None, loaded.AutoCompleteMode );
		Assert.Equal( 12, loaded.MaxLength );
		Assert.Equal( new DateTime( 2000, 1, 1 ), loaded.MinValue );
		Assert.Equal( new DateTime( 2010, 1, 1 ), loaded.MaxValue );
		Assert.Equal( 100, loaded.Width );

		SerializationInfo saved = Save( loaded );
		// The loaded column saves under the newer names: Case becomes a CharacterCasing value and
		// DataType a Type under DataType2. ValueListControl is still written as its string.
		Assert.Equal( System.Windows.Forms.CharacterCasing.Upper, saved.GetValue( "CharacterCasing", typeof( System.Windows.Forms.CharacterCasing ) ) );
		Assert.Equal( typeof( System.Drawing.Color ), saved.GetValue( "DataType2", typeof( Type ) ) );
		Assert.Equal( "ValueList1", saved.GetString( "ValueListControl" ) );
	}
}
