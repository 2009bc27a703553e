// A small stand-in for the maker's Infragistics shared libraries, written from this project's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Infragistics.Shared
{
	/// <summary>Describes a property change: its source, its id and the change that caused it.</summary>
	public class PropChangeInfo
	{
		private object source;
		private object propId;
		private PropChangeInfo trigger;

		public PropChangeInfo( object source, object propId, PropChangeInfo trigger )
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		public object Source { get { return this.source; } }

		public object PropId { get { return this.propId; } }

		public PropChangeInfo Trigger { get { return this.trigger; } }
	}

	/// <summary>Handles a sub-object's property change.</summary>
	public delegate void SubObjectPropChangeEventHandler( PropChangeInfo propChange );

	/// <summary>An object that reports its property changes to its owner.</summary>
	[Serializable]
	public abstract class SubObjectBase
	{
		private object tag;

		[field: NonSerialized]
		public event SubObjectPropChangeEventHandler SubObjectPropChanged;

		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
		}

		protected void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		protected void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			SubObjectPropChangeEventHandler handler = this.SubObjectPropChanged;

			if ( handler != null )
				handler( new PropChangeInfo( this, propId, trigger ) );
		}

		protected void DeserializeTag( SerializationEntry entry )
		{
			this.Tag = entry.Value;
		}
	}

	/// <summary>A sub-object with a key.</summary>
	[Serializable]
	public abstract class KeyedSubObjectBase : SubObjectBase
	{
		private string key;

		public virtual string Key
		{
			get { return this.key; }
			set { this.key = value; }
		}
	}

	/// <summary>A list of keyed sub-objects that relays their changes.</summary>
	[Serializable]
	public abstract class KeyedSubObjectsCollectionBase : SubObjectBase, IEnumerable
	{
		private List<KeyedSubObjectBase> items = new List<KeyedSubObjectBase>( );

		public int Count { get { return this.items.Count; } }

		public KeyedSubObjectBase this[ int index ] { get { return this.items[ index ]; } }

		public KeyedSubObjectBase this[ string key ]
		{
			get
			{
				foreach ( KeyedSubObjectBase item in this.items )
				{
					if ( string.Equals( item.Key, key, StringComparison.OrdinalIgnoreCase ) )
						return item;
				}

				return null;
			}
		}

		public IEnumerator GetEnumerator( )
		{
			return this.items.GetEnumerator( );
		}

		protected void InternalAdd( KeyedSubObjectBase item )
		{
			this.items.Add( item );
			item.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
		}

		protected void InternalRemove( KeyedSubObjectBase item )
		{
			this.items.Remove( item );
			item.SubObjectPropChanged -= new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
		}
	}

	/// <summary>Holds the value conversion used when loading saved properties.</summary>
	public class DisposableObject
	{
		public static object ConvertValue( object value, Type type )
		{
			if ( value == null || type.IsInstanceOfType( value ) )
				return value;

			if ( type.IsEnum )
			{
				if ( value is string )
					return Enum.Parse( type, (string)value );

				return Enum.ToObject( type, value );
			}

			TypeConverter converter = TypeDescriptor.GetConverter( type );

			if ( converter != null && converter.CanConvertFrom( value.GetType( ) ) )
				return converter.ConvertFrom( null, CultureInfo.InvariantCulture, value );

			return Convert.ChangeType( value, type, CultureInfo.InvariantCulture );
		}
	}
}

namespace Infragistics.Shared.Serialization
{
	/// <summary>Reads saved property values.</summary>
	public static class Utils
	{
		public static object DeserializeProperty( SerializationEntry entry, Type type, object defaultValue )
		{
			if ( entry.Value == null )
				return defaultValue;

			try
			{
				return DisposableObject.ConvertValue( entry.Value, type );
			}
			catch ( Exception )
			{
				return defaultValue;
			}
		}

		public static object DeserializeObjectProperty( SerializationEntry entry )
		{
			return entry.Value;
		}
	}
}
