/*
 * Rebuilds a grid column from a serialization entry bag. It first assigns defaults that do not
 * depend on a band and calls Reset. It then clears the band reference and walks every entry in the
 * SerializationInfo, switching on the entry name. Each recognized entry either writes a backing
 * field directly or goes through a property setter, which runs whatever logic that setter holds.
 * Several older entry names map onto the same member as newer ones, so when both are present,
 * whichever is read later wins. Entry names the switch does not list are ignored.
 */
namespace Infragistics.Win.UltraWinGrid
{
	using System;
	using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.Serialization;


    using Infragistics.Shared;
	using Infragistics.Shared.Serialization;
    using Infragistics.Win;

    using Infragistics.Win.CalcEngine;

    using Infragistics.Win.Layout;

	/// <summary>
	/// Represents a single column in an UltraGrid.
	/// </summary>
	public partial class UltraGridColumn : KeyedSubObjectBase, ISerializable, IValueListsCollectionProvider, ILayoutChildItem, IGridBagConstraint, IEditType, IFormulaProviderEx, IProvideRowLayoutColumnInfo
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the UltraGridColumn class.
		/// </summary>
		protected UltraGridColumn( System.Runtime.Serialization.SerializationInfo info, StreamingContext context )
		{
			// Set some defaults that are independent of the band
			//
			this.dataType             = typeof(System.String);
			// These band-independent defaults are what the column keeps for any property whose
			// entry is absent from the stream. Many cases below pass the current field as the
			// fallback, so they matter even when an entry is present.
			this.tabStop              = true;
			this.promptChar           = '_';
			this.padChar              = ' ';
			this.colSpan              = 1;

			// Both index fields start at -1 instead of the zero an int field would otherwise hold.
			this.sortIndex            = -1;
			this.indexInGroup         = -1;
			// All three cached sizes start empty, so no size is carried over before any measuring
			// is done.
			this.cachedCardLabelSize  = Size.Empty;
			this.cachedCellSizeDefault = Size.Empty;
			this.cachedCardLabelSize_Prev = Size.Empty;


			// Both flags are raised before Reset runs. Reset may overwrite some of these
			// assignments, and any matching entry read later overwrites them again.
			this.defaultEditorDirtyFlag = true;
			this.shouldCheckForImageCellValue = true;

			// The dropdown-items field and its cached default start equal, both Default. A
			// "FilterOperatorDropDownItems" entry replaces only the first of them.
			this.filterOperatorDropDownItems = FilterOperatorDropDownItems.Default;
			this.cachedDefaultFilterOperatorDropDownItems = FilterOperatorDropDownItems.Default;
			this.verifiedFilterRowCacheVersion = -1;

			// -1 is also the fallback that the "TabIndex" case passes when it reads its entry.
			this.tabIndex = -1;	

			// Provided ImeMode support.
			// 
			this.imeMode = ImeMode.Inherit;

			// Reset is called after the explicit defaults and before any entry is applied. Because
			// of this order, every value read from the stream takes precedence over whatever Reset
			// assigns.
			this.Reset( );

			// This will allow us to check if the band has changed later on.
			this.band = null;

			//
			// Deserialize our properties
			//
			foreach ( SerializationEntry e in info )
			{
				// Entry names must match exactly; the switch has no default branch. If the same
				// member is reached by two entries (for example "FieldLen" and "MaxLength"), the
				// one enumerated last decides the final value.
				switch ( e.Name )
				{
					case "SortIndicator":
						// The third argument to DeserializeProperty is the value to keep when the
						// entry cannot be read. Most cases pass the current field; appearance
						// holders and similar objects pass null.
						this.sortIndicator = (SortIndicator)Utils.DeserializeProperty( e, typeof( SortIndicator ), sortIndicator );						
						break;
						
					case "CellAppearanceHolder":
						// With a null fallback, the holder ends up null when the entry cannot be
						// deserialized.
						this.cellAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( e, typeof( AppearanceHolder ), null );
						break;
						
					case "CellButtonAppearanceHolder":
						this.cellButtonAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( e, typeof( AppearanceHolder ), null );
						break;
						
					case "Format":
						this.format = (string)Utils.DeserializeProperty( e, typeof( string ), this.format );
						break;
						
					case "CellActivation":
						// Unlike the cases that write fields, this one goes through the
						// CellActivation property, so its setter runs during construction.
						this.CellActivation = (Activation)Utils.DeserializeProperty( e, typeof( Activation ), this.CellActivation );
						break;

						// The AutoEdit property has been deprecated in favor of AutoCompleteMode.
						// A false AutoEdit turns autocomplete off unless a mode was already set.
					case "AutoEdit":
						// A false AutoEdit sets AutoCompleteMode to None only if the mode is still
						// Default when this entry is read. If "AutoCompleteMode" came earlier with
						// a non-Default value, that value is kept. If it comes later, it
						// overwrites None. Here continue has the same effect as break, because
						// nothing follows the switch in the loop.
						bool autoEdit = (bool) DisposableObject.ConvertValue( e.Value, typeof( bool ) );													
						if (autoEdit || autoCompleteMode != AutoCompleteMode.Default)
							continue;

						this.AutoCompleteMode = AutoCompleteMode.None;
						continue;		
								
					case "AutoCompleteMode":
						// A value read here replaces any None that an earlier "AutoEdit" entry
						// produced.
						this.AutoCompleteMode = (AutoCompleteMode)  Utils.DeserializeProperty( e, typeof( AutoCompleteMode ), this.AutoCompleteMode );
						break;
						
					case "AutoSizeEdit":
						this.AutoSizeEdit = (DefaultableBoolean)  Utils.DeserializeProperty( e, typeof( DefaultableBoolean ), this.AutoSizeEdit );
						break;
						
					case "ButtonDisplayStyle":
						this.ButtonDisplayStyle = (ButtonDisplayStyle)Utils.DeserializeProperty( e, typeof( ButtonDisplayStyle ), this.ButtonDisplayStyle );
						break;
						
					case "Case":
						// The current casing is converted to a Case value to serve as the
						// fallback, and the result is converted back, so characterCasing is the
						// only field that is stored. A later "CharacterCasing" entry overrides it.
						Case localCase = (Case)Utils.DeserializeProperty( e, typeof( Case ), GridUtils.CharacterCasingToCase( characterCasing ) );
						this.characterCasing = GridUtils.CaseToCharacterCasing( localCase );
						break;
						
					case "CharacterCasing":
						this.characterCasing = (CharacterCasing)Utils.DeserializeProperty( e, typeof( CharacterCasing ), this.characterCasing );
						break;
						
					case "CellMultiLine":
						this.CellMultiLine = (DefaultableBoolean)Utils.DeserializeProperty( e, typeof( DefaultableBoolean ), this.CellMultiLine );
						break;
						
					case "ColSpan":
						// The value is read as a short to match the ColSpan property type. It is
						// then assigned through the property setter.
						this.ColSpan = (short)Utils.DeserializeProperty( e, typeof( short ), this.ColSpan );
						break;
						
					case "DataType":
						// The type arrives as a name string. A bound column ignores it, because
						// IsBound is tested at the moment this entry is read.
						string dataTypeTypeName = (string)Utils.DeserializeProperty( e, typeof( String ), null );
                        if ( dataTypeTypeName != null && !this.IsBound )
						{
							// Type.GetType(string) returns null instead of throwing when the name
							// cannot be resolved. A name that is not assembly-qualified is
							// resolved only against the calling assembly and mscorlib, which is
							// why System.Drawing type names can fail here.
							this.dataType = Type.GetType( dataTypeTypeName );

							// If the type could not be resolved by name, fall back to the
							// known System.Drawing types.
							// 
							// ----------------------------------------------------------------------------
							if ( null == this.dataType )
							{
								// Only these three exact full names are mapped by hand. Any other
								// unresolved name keeps the null result from GetType.
								if ( "System.Drawing.Color" == dataTypeTypeName )
									this.dataType = typeof( System.Drawing.Color );
								else if ( "System.Drawing.Image" == dataTypeTypeName )
									this.dataType = typeof( System.Drawing.Image );
								else if ( "System.Drawing.Bitmap" == dataTypeTypeName )
									this.dataType = typeof( System.Drawing.Bitmap );
							}
							// ----------------------------------------------------------------------------
						}
						break;

					case "DataType2":
						// This newer form carries a Type object instead of a name. A null result,
						// or a bound column, leaves the current dataType unchanged.
						Type type = (Type)Utils.DeserializeProperty( e, typeof( Type ), this.dataType );
						if ( null != type && !this.IsBound )
							this.dataType = type;

						break;

					case "FieldLen":
						// The older "FieldLen" name and "MaxLength" both set the same property, so
						// the last one in the stream wins.
						this.MaxLength = (int)Utils.DeserializeProperty( e, typeof( int ), this.MaxLength );
						break;

					case "MaxLength":
						this.MaxLength = (int)Utils.DeserializeProperty( e, typeof( int ), this.MaxLength );
						break;
						
					case "Header":
						// The header object comes straight from the stream, and null is the
						// fallback.
						this.header = (ColumnHeader)Utils.DeserializeProperty( e, typeof( ColumnHeader ), null );
						break;
						
					case "Hidden":
						this.Hidden = (bool)Utils.DeserializeProperty( e, typeof( bool ), this.Hidden );
						break;

					// Use the HiddenWhenGroupBy to decide whether to hide the 
					// column when group by rows exist in the grid.
					//
					case "HiddenWhenGroupBy":
						this.HiddenWhenGroupBy = (DefaultableBoolean)Utils.DeserializeProperty( e, typeof( DefaultableBoolean ), this.HiddenWhenGroupBy );
						break;
						
					// Added ime mode persistance.
					//
					case "ImeMode":
						this.imeMode = (ImeMode)Utils.DeserializeProperty( e, typeof( ImeMode ), this.imeMode );
						break;
						
					case "Key":
						// Key is set through its property rather than a field, so any
						// keyed-collection logic in the setter runs here.
						this.Key = (string)Utils.DeserializeProperty( e, typeof( String ), this.Key );
						break;
						
					case "Level":
						// level is written as a raw field, so no property setter runs.
						this.level = (int)Utils.DeserializeProperty( e, typeof( int ), this.level );
						break;
						
					case "LockedWidth":
						this.LockedWidth = (bool)Utils.DeserializeProperty( e, typeof( bool ), this.LockedWidth );
						break;
						
					case "MaskClipMode":
						this.MaskClipMode = (UltraWinMaskedEdit.MaskMode)Utils.DeserializeProperty( e, typeof( UltraWinMaskedEdit.MaskMode ), this.MaskClipMode );
						break;
						
					case "MaskDataMode":
						this.MaskDataMode = (UltraWinMaskedEdit.MaskMode)Utils.DeserializeProperty( e, typeof( UltraWinMaskedEdit.MaskMode ), this.MaskDataMode );
						break;
						
					case "MaskDisplayMode":
						this.MaskDisplayMode = (UltraWinMaskedEdit.MaskMode)Utils.DeserializeProperty( e, typeof( UltraWinMaskedEdit.MaskMode ), this.MaskDisplayMode );
						break;
						
					case "MaskInput":
						this.MaskInput = (string)Utils.DeserializeProperty( e, typeof( string ), this.MaskInput );
						break;
						
					case "MaxDate":
						// The date-named entry feeds the general MaxValue property through
						// DeserializeObjectProperty, as the "MaxValue" case below does. Whichever
						// of the two is read last sets the value.
						this.MaxValue = Utils.DeserializeObjectProperty( e );
						break;
						
					case "MinWidth":
						this.MinWidth = (int)Utils.DeserializeProperty( e, typeof( int ), this.MinWidth );
						break;
						
					case "MaxWidth":
						this.MaxWidth = (int)Utils.DeserializeProperty( e, typeof( int ), this.MaxWidth );
						break;
						
					case "MinDate":
						// Like "MaxDate", this shares its target with the "MinValue" entry below.
						this.MinValue = Utils.DeserializeObjectProperty( e );
						break;
						
					case "Nullable":
						this.Nullable = (Nullable)Utils.DeserializeProperty( e, typeof( Nullable ), this.Nullable );
						break;
						
					case "PromptChar":
						this.PromptChar = (char)Utils.DeserializeProperty( e, typeof( char ), this.PromptChar );
						break;
						
					case "PadChar":
						this.PadChar = (char)Utils.DeserializeProperty( e, typeof( char ), this.PadChar );
						break;
						
					case "ProportionalResize":
						this.ProportionalResize = (bool)Utils.DeserializeProperty( e, typeof( bool ), this.ProportionalResize );
						break;
						
					case "Style":
						this.Style = (ColumnStyle)Utils.DeserializeProperty( e, typeof( ColumnStyle ), this.Style );
						break;
						
					case "TabStop":
						this.tabStop = (bool)Utils.DeserializeProperty( e, typeof( bool ), this.tabStop );
						break;
						
					case "Tag":
						this.DeserializeTag( e );
						break;

					case "ValueList":
						// The value list is assigned through its property, with null as the
						// fallback.
						this.ValueList = (ValueList)Utils.DeserializeProperty( e, typeof( Infragistics.Win.ValueList ), null );
						break;

					// Deserialize ValueListControl and ValueListId for backward compatibility.
					//				
					case "ValueListControl":
						// The control name and the id are only stored as fields here; nothing in
						// this constructor turns them into a ValueList.
						this.valueListControlName = (string)Utils.DeserializeProperty( e, typeof( string ), this.valueListControlName );
						break;
						
					case "ValueListId":
						this.valueListId = (int)Utils.DeserializeProperty( e, typeof( int ), this.valueListId );
						break;
						
					case "VertScrollBar":
						this.VertScrollBar = (bool)Utils.DeserializeProperty( e, typeof( bool ), this.VertScrollBar );
						break;
						
					case "Width":
						// Width goes through its property, so any setter logic, such as clamping
						// against MinWidth or MaxWidth read earlier, runs in stream order.
						this.Width = (int)Utils.DeserializeProperty( e, typeof( int ), this.Width );
						break;

					case "AllowGroupBy":
						this.allowGroupBy = (DefaultableBoolean)Utils.DeserializeProperty(e, typeof(DefaultableBoolean), this.allowGroupBy);
						break;

					case "UnboundRelativePosition":
						this.unboundRelativePosition = (int)Utils.DeserializeProperty(e, typeof(int), this.unboundRelativePosition);
						break;

					case "IsBound":
						// The bound flag is written as a raw field. Whether the earlier "DataType"
						// or "DataType2" cases saw it depends on where this entry sits in the
						// enumeration.
						this.bound = (bool)Utils.DeserializeProperty(e, typeof(bool), this.bound);
						break;

					#region NA 9.1 - MaskEdit

					// The entry name is matched exactly as spelled. Changing the string would stop
					// existing streams from restoring this holder.
					case "MaskListeralsAppearanceHolder":
						this.maskLiteralsAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(e, typeof(AppearanceHolder), null);
						break;

					#endregion NA 9.1 - MaskEdit

						#region NA 9.1 - Row Filtering/Summaries

						// These are handled the same way as MinDate and MaxDate.

					case "MinValue":
						// These are the newer names for the same targets used by "MinDate" and
						// "MaxDate".
						this.MinValue = Utils.DeserializeObjectProperty(e);
						break;

					case "MaxValue":
						this.MaxValue = Utils.DeserializeObjectProperty(e);
						break;

					case "AllowRowFiltering":
						this.allowRowFiltering = (DefaultableBoolean)Utils.DeserializeProperty(e, typeof(DefaultableBoolean), this.allowRowFiltering);
						break;

					case "AllowRowSummaries":
						this.allowRowSummaries = (AllowRowSummaries)Utils.DeserializeProperty(e, typeof(AllowRowSummaries), this.allowRowSummaries);
						break;

						#endregion // NA 9.1 - Row Filtering/Summaries

						#region NA 9.1 - Layout Manager Support

					case "EditorControlName":
						this.editorControlName = (string)Utils.DeserializeProperty(e, typeof(string), this.editorControlName);
						break;

					case "RowLayoutColumnInfo":
						// The layout info object is restored whole, with null as its fallback.
						this.rowLayoutColumnInfo = (RowLayoutColumnInfo)Utils.DeserializeProperty(e, typeof(RowLayoutColumnInfo), null);
						break;

						#endregion // NA 9.1 - Layout Manager Support

						#region BR03970 - Moved this serialization code here from UltraGridBand.cs.
						case "AutoSizeMode":
							// This entry is read here, at column level, alongside the other column
							// settings.
							this.autoSizeMode = (ColumnAutoSizeMode)Utils.DeserializeProperty( e, typeof( ColumnAutoSizeMode ), this.autoSizeMode );
							break;
						#endregion // BR03970

						#region NA 9.2 - CellDisplayStyle

						case "NullText":
							// The null text and display style are written directly to fields,
							// skipping their setters.
							this.nullText = (string)Utils.DeserializeProperty(e, typeof(string), this.nullText);
							break;

						case "CellDisplayStyle":
							this.cellDisplayStyle = (CellDisplayStyle)Utils.DeserializeProperty(e, typeof(CellDisplayStyle), this.cellDisplayStyle);
							break;

						#endregion // NA 9.2 - CellDisplayStyle

						#region NA 9.2 - CellEditorMultiline

						case "DefaultCellValue":
							// The "DefaultCellValue" entry fills the add-row default field,
							// keeping whatever object type the stream holds.
							this.defaultAddRowCellValue = Utils.DeserializeObjectProperty(e);
							break;

						#endregion // NA 9.2 - CellEditorMultiline

						#region NA 9.2 - MaskEditor

						case "UseEditorMaskSettings":
							this.useEditorMaskSettings = (bool)Utils.DeserializeProperty(e, typeof(bool), this.useEditorMaskSettings);
							break;

						#endregion // NA 9.2 - MaskEditor

						#region NA 9.2 - Ink Editor

						case "ShowInkButton":
							// The fallback comes from the showInkButton field, while the result
							// goes through the ShowInkButton property. The same pattern applies to
							// ShowCalculatingText below.
							this.ShowInkButton = (ShowInkButton)Utils.DeserializeProperty(e, typeof(ShowInkButton), this.showInkButton);
							break;

						#endregion // NA 9.2 - Ink Editor

						#region NA 9.2 - CellCalcContext

						case "ShowCalculatingText":
							this.ShowCalculatingText = (DefaultableBoolean)Utils.DeserializeProperty(e, typeof(DefaultableBoolean), this.showCalculatingText);
							break;

						case "FormulaErrorAppearance":
							this.formulaErrorAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(e, typeof(AppearanceHolder), null);
							break;

						case "Formula":
							// Formula is set through its property, so its setter runs as soon as
							// this entry is read.
							this.Formula = (string)Utils.DeserializeProperty(e, typeof(string), this.Formula);
							break;

						case "FormulaErrorValue":
							// The error value is kept as an untyped object straight from the
							// stream.
							this.formulaErrorValue = Utils.DeserializeObjectProperty(e);
							break;

						#endregion // NA 9.2 - CellCalcContext

						#region NA 9.2 - Merged Cells

						case "MergedCellContentArea":
							// All three merged-cell settings write their fields directly, with the
							// current value as the fallback.
							this.mergedCellContentArea = (MergedCellContentArea)Utils.DeserializeProperty(e, typeof(MergedCellContentArea), this.mergedCellContentArea);
							break;

						case "MergedCellStyle":
							this.mergedCellStyle = (MergedCellStyle)Utils.DeserializeProperty(e, typeof(MergedCellStyle), this.mergedCellStyle);
							break;

						case "MergedCellEvaluationType":
							this.mergedCellEvaluationType = (MergedCellEvaluationType)Utils.DeserializeProperty(e, typeof(MergedCellEvaluationType), this.mergedCellEvaluationType);
							break;

						case "MergedCellAppearance":
							// With a null fallback, the holder ends up null when this entry cannot
							// be read.
							this.mergedCellAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(e, typeof(AppearanceHolder), null);
							break;


						#endregion // NA 9.2 - Merged Cells

						#region NA 9.2 - Data Error Info

						case "SupportDataErrorInfo":
							this.supportDataErrorInfo = (DefaultableBoolean)Utils.DeserializeProperty(e, typeof(DefaultableBoolean), this.supportDataErrorInfo);
							break;

						#endregion // NA 9.2 - Data Error Info

						#region 9.2 - Excel Filtering

						#region NA 9.2 - Filter Operands

						case "FilterEvaluationTrigger":
							// The five filter-operand settings below are written to fields only,
							// so no setter side effects run for them.
							this.filterEvaluationTrigger = (FilterEvaluationTrigger)Utils.DeserializeProperty(e, typeof(FilterEvaluationTrigger), this.filterEvaluationTrigger);
							break;

						case "FilterOperandStyle":
							this.filterOperandStyle = (FilterOperandStyle)Utils.DeserializeProperty(e, typeof(FilterOperandStyle), this.filterOperandStyle);
							break;

						case "FilterOperatorDefaultValue":
							this.filterOperatorDefaultValue = (FilterOperatorDefaultValue)Utils.DeserializeProperty(e, typeof(FilterOperatorDefaultValue), this.filterOperatorDefaultValue);
							break;

						case "FilterOperatorDropDownItems":
							// Only filterOperatorDropDownItems changes here.
							// cachedDefaultFilterOperatorDropDownItems keeps the Default assigned
							// before Reset.
							this.filterOperatorDropDownItems = (FilterOperatorDropDownItems)Utils.DeserializeProperty(e, typeof(FilterOperatorDropDownItems), this.filterOperatorDropDownItems);
							break;

						case "FilterOperatorLocation":
							this.filterOperatorLocation = (FilterOperatorLocation)Utils.DeserializeProperty(e, typeof(FilterOperatorLocation), this.filterOperatorLocation);
							break;

						#endregion // NA 9.2 - Filter Operands

						#region NA 9.2 - Filtering UI Enhancements

						case "FilterCellAppearance":
							// The filter appearance holders follow the same null-fallback pattern
							// as the other holders.
							this.filterCellAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(e, typeof(AppearanceHolder), null);
							break;

						case "FilterOperatorAppearance":
							this.filterOperatorAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(e, typeof(AppearanceHolder), null);
							break;

						case "FilterComparisonType":
							this.filterComparisonType = (FilterComparisonType)Utils.DeserializeProperty(e, typeof(FilterComparisonType), this.filterComparisonType);
							break;

						case "FilterClearButtonVisible":
							this.filterClearButtonVisible = (DefaultableBoolean)Utils.DeserializeProperty(e, typeof(DefaultableBoolean), this.filterClearButtonVisible);
							break;

						#endregion // NA 9.2 - Filtering UI Enhancements

						#endregion // 9.2 - Excel Filtering

						case "MinLength":
							// The fallback is the fixed -1, not the current MinLength, so an
							// unreadable entry sets -1 through the property.
							this.MinLength = (int)Utils.DeserializeProperty(e, typeof(int), -1);
							break;

						case "MaxValueExclusive":
							// The exclusive bounds go through their properties as untyped objects,
							// separate from MinValue and MaxValue.
							this.MaxValueExclusive = Utils.DeserializeObjectProperty(e);
							break;

						case "MinValueExclusive":
							this.MinValueExclusive = Utils.DeserializeObjectProperty(e);
							break;

						case "RegexPattern":
							// The as-cast turns a non-string result into null instead of throwing,
							// and that null is then assigned to RegexPattern.
							this.RegexPattern = Utils.DeserializeProperty(e, typeof(string), null) as string;
							break;

						case "XsdSuppliedConstraints":
							// The current xsdSuppliedConstraints field is the fallback, but the
							// value is assigned through the XsdSuppliedConstraints property.
							this.XsdSuppliedConstraints = (XsdConstraintFlags)Utils.DeserializeProperty(e, typeof(XsdConstraintFlags), this.xsdSuppliedConstraints);
							break;

						case "GroupByMode":
							// Group-by mode and sort comparison type are both set through their
							// properties, with their backing fields as fallbacks.
							this.GroupByMode = (GroupByMode)Utils.DeserializeProperty(e, typeof(GroupByMode), this.groupByMode);
							break;

						case "SortComparisonType":
							this.SortComparisonType = (SortComparisonType)Utils.DeserializeProperty(e, typeof(SortComparisonType), this.sortComparisonType);
							break;

						#region NA 9.2 - Column Chooser

						case "ColumnChooserCaption":
							// The column chooser caption is copied to its field with no setter
							// involved.
							this.columnChooserCaption = (string)Utils.DeserializeProperty(e, typeof(string), this.columnChooserCaption);
							break;

						case "ExcludeFromColumnChooser":
							this.excludeFromColumnChooser = (ExcludeFromColumnChooser)Utils.DeserializeProperty(e, typeof(ExcludeFromColumnChooser), excludeFromColumnChooser);
							break;

						case "HiddenWhenGroupByOverride":
							// This override field is separate from HiddenWhenGroupBy, which is
							// restored through its property further up.
							this.hiddenWhenGroupByOverride = (DefaultableBoolean)Utils.DeserializeProperty(e, typeof(DefaultableBoolean), this.hiddenWhenGroupByOverride);
							break;

						#endregion // NA 9.2 - Column Chooser

						#region NA 9.2 - Cell Click Actions

						case "CellClickAction":
							// CellClickAction goes through its property, using the current
							// property value as the fallback.
							this.CellClickAction = (CellClickAction)Utils.DeserializeProperty(e, typeof(CellClickAction), this.CellClickAction);
							break;

						#endregion // NA 9.2 - Cell Click Actions

						#region 9.2 - Tab Index support

						case "TabIndex":
							// The fallback here is the -1 assigned before Reset, unless Reset
							// changed tabIndex.
							this.tabIndex = (int)Utils.DeserializeProperty(e, typeof(int), this.tabIndex);
							break;

						#endregion // 9.2 - Tab Index support

						#region NA 9.2 - Invalid Value Behavior

						case "InvalidValueBehavior":
							// The invalid-value behavior is restored straight into its field.
							this.invalidValueBehavior = (InvalidValueBehavior)Utils.DeserializeProperty(e, typeof(InvalidValueBehavior), this.invalidValueBehavior);
							break;

						#endregion NA 9.2 - Invalid Value Behavior

						#region NA 9.2 - Ignore Multi Cell Operation

						case "IgnoreMultiCellOperation":
							// The fallback is the ignoreMultiCellOperation field, but the value is
							// assigned through the IgnoreMultiCellOperation property.
							this.IgnoreMultiCellOperation = (DefaultableBoolean)Utils.DeserializeProperty(e, typeof(DefaultableBoolean), this.ignoreMultiCellOperation);
							break;

						#endregion NA 9.2 - Ignore Multi Cell Operation

						#region NA 9.2 - Value Based Appearance

						case "ValueBasedAppearance":
							// This is a direct cast, so a deserialized object that does not
							// implement IValueAppearance throws InvalidCastException. A null
							// result assigns null.
							this.ValueBasedAppearance = (IValueAppearance)Utils.DeserializeObjectProperty(e);
							break;

						#endregion NA 9.2 - Value Based Appearance

						case "ReserveSortIndicatorSpaceWhenAutoSizing":
							// The sort-indicator spacing option is restored into its field, with
							// the current value as the fallback.
							this.reserveSortIndicatorSpaceWhenAutoSizing = (ReserveSortIndicatorSpaceWhenAutoSizing)Utils.DeserializeProperty( e, typeof( ReserveSortIndicatorSpaceWhenAutoSizing ), this.reserveSortIndicatorSpaceWhenAutoSizing );
							break;

						case "HeaderCheckBoxVisibility":
							// The two header checkbox settings are restored independently, each
							// into its own field. Neither depends on the other having been read
							// first.
							this.headerCheckBoxVisibility = (HeaderCheckBoxVisibility)Utils.DeserializeProperty( e, typeof( HeaderCheckBoxVisibility ), this.headerCheckBoxVisibility );
							break;

						case "HeaderCheckBoxAlignment":
							this.headerCheckBoxAlignment = (HeaderCheckBoxAlignment)Utils.DeserializeProperty( e, typeof( HeaderCheckBoxAlignment ), this.headerCheckBoxAlignment );
							break;
				}
			}
		}
		#endregion
	}
}
