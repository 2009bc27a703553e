/*
 * Holds a grid column's stored settings and exposes them through properties; some setters raise
 * change notifications and others only store the value. The two header check box settings fall
 * back to the owning band's overrides when the column's own value is Default, so that fallback
 * needs the band to be set. The header and cell appearance are created on first read, and the
 * header sends its own changes back through OnSubObjectPropChanged. The card label size is cached
 * and measured from the header caption, font and Width, and the Width setter clears that cache.
 * Reset restores defaults for the editable settings, and GetObjectData writes every stored field
 * under fixed entry names.
 */
namespace Infragistics.Win.UltraWinGrid
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.Serialization;

	using Infragistics.Shared;
	using Infragistics.Win;

	using Appearance = Infragistics.Win.Appearance;

	[Serializable]
	public partial class UltraGridColumn
	{
		#region Fields

		/// <summary>
		/// Owning band; while it is null the header check box getters return the column's raw
		/// values and CardLabelSize returns its cached value without measuring.
		/// </summary>
		private UltraGridBand band;
		private bool bound;
		private ColumnHeader header;
		private Type dataType;
		private bool tabStop;
		private char promptChar;
		private char padChar;
		private short colSpan;
		private int width;
		private bool hidden;
		private DefaultableBoolean hiddenWhenGroupBy;
		private ColumnStyle style;
		private ButtonDisplayStyle buttonDisplayStyle;
		private ValueList valueList;
		private DefaultableBoolean cellMultiLine;
		private ShowInkButton showInkButton;
		/// <summary>
		/// Default in these two fields means the getters defer to the band's overrides; the fields
		/// themselves keep Default, and Default is what gets serialized.
		/// </summary>
		private HeaderCheckBoxVisibility headerCheckBoxVisibility;
		private HeaderCheckBoxAlignment headerCheckBoxAlignment;
		private Activation cellActivation;
		private AutoCompleteMode autoCompleteMode;
		private DefaultableBoolean autoSizeEdit;
		private int maxLength;
		private int minLength;
		private bool lockedWidth;
		private UltraWinMaskedEdit.MaskMode maskClipMode;
		private UltraWinMaskedEdit.MaskMode maskDataMode;
		private UltraWinMaskedEdit.MaskMode maskDisplayMode;
		private string maskInput;
		private object maxValue;
		private object minValue;
		private object maxValueExclusive;
		private object minValueExclusive;
		private int minWidth;
		private int maxWidth;
		private Nullable nullable;
		private bool proportionalResize;
		private bool vertScrollBar;
		private DefaultableBoolean showCalculatingText;
		private string formula;
		private string regexPattern;
		private XsdConstraintFlags xsdSuppliedConstraints;
		private GroupByMode groupByMode;
		private SortComparisonType sortComparisonType;
		private CellClickAction cellClickAction;
		private DefaultableBoolean ignoreMultiCellOperation;
		private IValueAppearance valueBasedAppearance;

		private SortIndicator sortIndicator;
		private string format;
		private CharacterCasing characterCasing;
		private ImeMode imeMode;
		private int level;
		/// <summary>
		/// Written to the serialized data only when set, and then always together with valueListId.
		/// </summary>
		private string valueListControlName;
		private int valueListId;
		private DefaultableBoolean allowGroupBy;
		private int unboundRelativePosition;
		private DefaultableBoolean allowRowFiltering;
		private AllowRowSummaries allowRowSummaries;
		private string editorControlName;
		private RowLayoutColumnInfo rowLayoutColumnInfo;
		private ColumnAutoSizeMode autoSizeMode;
		private string nullText;
		private CellDisplayStyle cellDisplayStyle;
		private object defaultAddRowCellValue;
		private bool useEditorMaskSettings;
		private object formulaErrorValue;
		private MergedCellContentArea mergedCellContentArea;
		private MergedCellStyle mergedCellStyle;
		private MergedCellEvaluationType mergedCellEvaluationType;
		private DefaultableBoolean supportDataErrorInfo;
		private FilterEvaluationTrigger filterEvaluationTrigger;
		private FilterOperandStyle filterOperandStyle;
		private FilterOperatorDefaultValue filterOperatorDefaultValue;
		private FilterOperatorDropDownItems filterOperatorDropDownItems;
		private FilterOperatorLocation filterOperatorLocation;
		private FilterComparisonType filterComparisonType;
		private DefaultableBoolean filterClearButtonVisible;
		private string columnChooserCaption;
		private ExcludeFromColumnChooser excludeFromColumnChooser;
		private DefaultableBoolean hiddenWhenGroupByOverride;
		private int tabIndex;
		private InvalidValueBehavior invalidValueBehavior;
		private ReserveSortIndicatorSpaceWhenAutoSizing reserveSortIndicatorSpaceWhenAutoSizing;

		/// <summary>
		/// Holders stay null until needed; GetObjectData writes only the holders that exist, and
		/// CellAppearance fills in cellAppearanceHolder on first read.
		/// </summary>
		private AppearanceHolder cellAppearanceHolder;
		private AppearanceHolder cellButtonAppearanceHolder;
		private AppearanceHolder maskLiteralsAppearanceHolder;
		private AppearanceHolder formulaErrorAppearanceHolder;
		private AppearanceHolder mergedCellAppearanceHolder;
		private AppearanceHolder filterCellAppearanceHolder;
		private AppearanceHolder filterOperatorAppearanceHolder;

		/// <summary>
		/// Size.Empty marks the card label size as stale: CardLabelSize measures again on its next
		/// read, and the Width setter resets it to Size.Empty. These fields are internal, so any
		/// code in the same assembly can read and write them directly.
		/// </summary>
		internal Size cachedCardLabelSize;
		internal Size cachedCardLabelSize_Prev;
		internal Size cachedCellSizeDefault;
		internal int sortIndex;
		internal int indexInGroup;
		internal bool defaultEditorDirtyFlag;
		internal bool shouldCheckForImageCellValue;
		internal FilterOperatorDropDownItems cachedDefaultFilterOperatorDropDownItems;
		internal int verifiedFilterRowCacheVersion;

		#endregion

		#region Constructor

		/// <summary>
		/// Chains to the constructor that takes a SerializationInfo and passes one with no entries,
		/// so a new column goes through the same initialization as a deserialized one with nothing
		/// stored; key and band are assigned only after that constructor has returned.
		/// </summary>
		internal UltraGridColumn( string key, UltraGridBand band ) : this( new SerializationInfo( typeof( UltraGridColumn ), new FormatterConverter( ) ), new StreamingContext( ) )
		{
			this.Key = key;
			this.band = band;
		}

		#endregion

		#region Notifying Properties

		/// <summary>
		/// Setting Width clears the cached card label size, so the next CardLabelSize read measures
		/// the caption wrapped at the new width; the change is then reported as PropertyIds.Width.
		/// </summary>
		public int Width
		{
			get { return this.width; }
			set
			{
				this.width = value;
				this.cachedCardLabelSize = Size.Empty;
				this.NotifyPropChange( PropertyIds.Width );
			}
		}

		/// <summary>
		/// Each of these setters stores the value and always raises NotifyPropChange, even when the
		/// new value equals the old one.
		/// </summary>
		public bool Hidden { get { return this.hidden; } set { this.hidden = value; this.NotifyPropChange( PropertyIds.Hidden ); } }
		public DefaultableBoolean HiddenWhenGroupBy { get { return this.hiddenWhenGroupBy; } set { this.hiddenWhenGroupBy = value; this.NotifyPropChange( PropertyIds.HiddenWhenGroupBy ); } }
		public short ColSpan { get { return this.colSpan; } set { this.colSpan = value; this.NotifyPropChange( PropertyIds.ColSpan ); } }
		public ColumnStyle Style { get { return this.style; } set { this.style = value; this.NotifyPropChange( PropertyIds.Style ); } }
		public ButtonDisplayStyle ButtonDisplayStyle { get { return this.buttonDisplayStyle; } set { this.buttonDisplayStyle = value; this.NotifyPropChange( PropertyIds.ButtonDisplayStyle ); } }
		public ValueList ValueList { get { return this.valueList; } set { this.valueList = value; this.NotifyPropChange( PropertyIds.ValueList ); } }
		public DefaultableBoolean CellMultiLine { get { return this.cellMultiLine; } set { this.cellMultiLine = value; this.NotifyPropChange( PropertyIds.CellMultiLine ); } }
		public ShowInkButton ShowInkButton { get { return this.showInkButton; } set { this.showInkButton = value; this.NotifyPropChange( PropertyIds.ShowInkButton ); } }

		/// <summary>
		/// The getter returns the column's own value unless that value is Default. In that case the
		/// band's ResolveOverride receives three things: ShouldSerializeHeaderCheckBoxVisibility,
		/// which is true only for an override that holds a non-Default value; the value selector;
		/// and Default as the fallback. So setting Default and reading the property back can return
		/// a value that was set on an override the band resolves.
		/// </summary>
		public HeaderCheckBoxVisibility HeaderCheckBoxVisibility
		{
			get
			{
				if ( HeaderCheckBoxVisibility.Default == this.headerCheckBoxVisibility && null != this.band )
					return this.band.ResolveOverride( o => o.ShouldSerializeHeaderCheckBoxVisibility( ), o => o.HeaderCheckBoxVisibility, HeaderCheckBoxVisibility.Default );

				return this.headerCheckBoxVisibility;
			}
			// The setter stores the raw value, so Default is kept and serialized as Default even
			// when the getter resolves to something else.
			set { this.headerCheckBoxVisibility = value; this.NotifyPropChange( PropertyIds.HeaderCheckBoxVisibility ); }
		}

		/// <summary>
		/// Resolves the same way as HeaderCheckBoxVisibility: an explicit column value wins, and
		/// Default defers to the band's overrides through ShouldSerializeHeaderCheckBoxAlignment.
		/// </summary>
		public HeaderCheckBoxAlignment HeaderCheckBoxAlignment
		{
			get
			{
				if ( HeaderCheckBoxAlignment.Default == this.headerCheckBoxAlignment && null != this.band )
					return this.band.ResolveOverride( o => o.ShouldSerializeHeaderCheckBoxAlignment( ), o => o.HeaderCheckBoxAlignment, HeaderCheckBoxAlignment.Default );

				return this.headerCheckBoxAlignment;
			}
			set { this.headerCheckBoxAlignment = value; this.NotifyPropChange( PropertyIds.HeaderCheckBoxAlignment ); }
		}

		#endregion

		#region Plain Properties

		/// <summary>
		/// These setters only store the value and raise no change notification, so changing one of
		/// them does not by itself report anything to listeners.
		/// </summary>
		public Activation CellActivation { get { return this.cellActivation; } set { this.cellActivation = value; } }
		public AutoCompleteMode AutoCompleteMode { get { return this.autoCompleteMode; } set { this.autoCompleteMode = value; } }
		public DefaultableBoolean AutoSizeEdit { get { return this.autoSizeEdit; } set { this.autoSizeEdit = value; } }
		public int MaxLength { get { return this.maxLength; } set { this.maxLength = value; } }
		public int MinLength { get { return this.minLength; } set { this.minLength = value; } }
		public bool LockedWidth { get { return this.lockedWidth; } set { this.lockedWidth = value; } }
		public UltraWinMaskedEdit.MaskMode MaskClipMode { get { return this.maskClipMode; } set { this.maskClipMode = value; } }
		public UltraWinMaskedEdit.MaskMode MaskDataMode { get { return this.maskDataMode; } set { this.maskDataMode = value; } }
		public UltraWinMaskedEdit.MaskMode MaskDisplayMode { get { return this.maskDisplayMode; } set { this.maskDisplayMode = value; } }
		public string MaskInput { get { return this.maskInput; } set { this.maskInput = value; } }
		public object MaxValue { get { return this.maxValue; } set { this.maxValue = value; } }
		public object MinValue { get { return this.minValue; } set { this.minValue = value; } }
		public object MaxValueExclusive { get { return this.maxValueExclusive; } set { this.maxValueExclusive = value; } }
		public object MinValueExclusive { get { return this.minValueExclusive; } set { this.minValueExclusive = value; } }
		public int MinWidth { get { return this.minWidth; } set { this.minWidth = value; } }
		public int MaxWidth { get { return this.maxWidth; } set { this.maxWidth = value; } }
		public Nullable Nullable { get { return this.nullable; } set { this.nullable = value; } }
		public char PromptChar { get { return this.promptChar; } set { this.promptChar = value; } }
		public char PadChar { get { return this.padChar; } set { this.padChar = value; } }
		public bool ProportionalResize { get { return this.proportionalResize; } set { this.proportionalResize = value; } }
		public bool VertScrollBar { get { return this.vertScrollBar; } set { this.vertScrollBar = value; } }
		public DefaultableBoolean ShowCalculatingText { get { return this.showCalculatingText; } set { this.showCalculatingText = value; } }
		public string Formula { get { return this.formula; } set { this.formula = value; } }
		public string RegexPattern { get { return this.regexPattern; } set { this.regexPattern = value; } }
		public XsdConstraintFlags XsdSuppliedConstraints { get { return this.xsdSuppliedConstraints; } set { this.xsdSuppliedConstraints = value; } }
		public GroupByMode GroupByMode { get { return this.groupByMode; } set { this.groupByMode = value; } }
		public SortComparisonType SortComparisonType { get { return this.sortComparisonType; } set { this.sortComparisonType = value; } }
		public CellClickAction CellClickAction { get { return this.cellClickAction; } set { this.cellClickAction = value; } }
		public DefaultableBoolean IgnoreMultiCellOperation { get { return this.ignoreMultiCellOperation; } set { this.ignoreMultiCellOperation = value; } }
		public IValueAppearance ValueBasedAppearance { get { return this.valueBasedAppearance; } set { this.valueBasedAppearance = value; } }

		#endregion

		#region Band, Header and Appearance

		public bool IsBound { get { return this.bound; } }
		public UltraGridBand Band { get { return this.band; } }

		public ColumnHeader Header
		{
			get
			{
				// The header is created on first access rather than in the constructor, so
				// GetObjectData writes a Header entry only after something has read this property.
				if ( null == this.header )
					this.header = new ColumnHeader( );

				// A header whose Column is not this column is initialized for it and subscribed,
				// which sends its property changes to OnSubObjectPropChanged; once Column matches,
				// later reads skip both steps.
				if ( this.header.Column != this )
				{
					this.header.Initialize( this );
					this.header.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
				}

				return this.header;
			}
		}

		public Appearance CellAppearance
		{
			get
			{
				// Reading this property allocates both the holder and the appearance. Code that
				// only needs to test whether an appearance exists should use HasCellAppearance,
				// which allocates nothing.
				if ( null == this.cellAppearanceHolder )
					this.cellAppearanceHolder = new AppearanceHolder( );

				if ( null == this.cellAppearanceHolder.Appearance )
					this.cellAppearanceHolder.Appearance = new Appearance( );

				return this.cellAppearanceHolder.Appearance;
			}
		}

		/// <summary>
		/// Created on first read; GetObjectData writes the field itself, so it stores null until
		/// this property has been read.
		/// </summary>
		public RowLayoutColumnInfo RowLayoutColumnInfo
		{
			get
			{
				if ( null == this.rowLayoutColumnInfo )
					this.rowLayoutColumnInfo = new RowLayoutColumnInfo( );

				return this.rowLayoutColumnInfo;
			}
		}

		/// <summary>
		/// True only when a cell appearance object already exists; unlike CellAppearance, it
		/// creates nothing.
		/// </summary>
		internal bool HasCellAppearance { get { return null != this.cellAppearanceHolder && null != this.cellAppearanceHolder.Appearance; } }

		/// <summary>
		/// Size of the header caption shown as a card label: it is measured with the header's
		/// resolved font, wrapped within Width, and given extra height for the header border above
		/// and below.
		/// </summary>
		internal Size CardLabelSize
		{
			get
			{
				if ( null != this.band )
					this.band.VerifyColumnCardLabelSizes( );

				// Only an empty cache is recomputed; without a band, the cached value is returned
				// unmeasured and may still be Size.Empty.
				if ( this.cachedCardLabelSize.IsEmpty && null != this.band )
				{
					AppearanceData appearance = new AppearanceData( );
					this.Header.ResolveAppearance( ref appearance, AppearancePropFlags.FontData );
					// Only the font part of the header appearance is resolved, because measuring
					// needs nothing else. A non-negative Width makes CalculateFontSize wrap the
					// caption at that width, and the header's text orientation rotates the result.
					Size size = this.band.Layout.CalculateFontSize( ref appearance, this.Header.Caption, this.Width, this.Header.TextOrientationResolved );
					// Height gains two header border thicknesses, one for each edge: a caption
					// measuring 80 by 15 with a border thickness of 1 is cached as 80 by 17.
					this.cachedCardLabelSize = new Size( size.Width, size.Height + 2 * this.band.HeaderBorderThickness );
				}

				return this.cachedCardLabelSize;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The Header getter subscribes this handler; each change the header reports is passed on
		/// as a PropertyIds.Header change with the original change info attached.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Header, propChange );
		}

		/// <summary>
		/// Restores the editable settings by writing fields directly, so no notifications are
		/// raised and the cached card label size is not cleared even though width changes. Key,
		/// band, header, appearances, data type, tab stop, the bound flag and every setting from
		/// sortIndicator onward are left untouched.
		/// </summary>
		public void Reset( )
		{
			this.width = 100;
			this.hidden = false;
			this.hiddenWhenGroupBy = DefaultableBoolean.Default;
			this.colSpan = 1;
			this.style = ColumnStyle.Default;
			this.buttonDisplayStyle = ButtonDisplayStyle.Default;
			this.valueList = null;
			this.cellMultiLine = DefaultableBoolean.Default;
			this.showInkButton = ShowInkButton.Default;
			this.headerCheckBoxVisibility = HeaderCheckBoxVisibility.Default;
			this.headerCheckBoxAlignment = HeaderCheckBoxAlignment.Default;
			this.cellActivation = Activation.Default;
			this.autoCompleteMode = AutoCompleteMode.Default;
			this.autoSizeEdit = DefaultableBoolean.Default;
			this.maxLength = 0;
			// MinLength resets to -1 while MaxLength resets to 0, so the two do not share an unset
			// value.
			this.minLength = -1;
			this.lockedWidth = false;
			this.maskClipMode = default( UltraWinMaskedEdit.MaskMode );
			this.maskDataMode = default( UltraWinMaskedEdit.MaskMode );
			this.maskDisplayMode = default( UltraWinMaskedEdit.MaskMode );
			this.maskInput = null;
			this.maxValue = null;
			this.minValue = null;
			this.maxValueExclusive = null;
			this.minValueExclusive = null;
			this.minWidth = 0;
			this.maxWidth = 0;
			this.nullable = Nullable.Default;
			// The mask prompt and pad characters reset to underscore and space, not to the zero
			// character the fields would otherwise hold.
			this.promptChar = '_';
			this.padChar = ' ';
			this.proportionalResize = false;
			this.vertScrollBar = false;
			this.showCalculatingText = DefaultableBoolean.Default;
			this.formula = null;
			this.regexPattern = null;
			this.xsdSuppliedConstraints = XsdConstraintFlags.Default;
			this.groupByMode = GroupByMode.Default;
			this.sortComparisonType = SortComparisonType.Default;
			this.cellClickAction = CellClickAction.Default;
			this.ignoreMultiCellOperation = DefaultableBoolean.Default;
			this.valueBasedAppearance = null;
		}

		/// <summary>
		/// Writes the column under fixed entry names that deserialization reads back by name.
		/// Changing any name here, including the exact spelling of an existing one, stops it from
		/// matching data saved earlier. Key comes first and is always present.
		/// </summary>
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			info.AddValue( "Key", this.Key );
			// Tag, header, appearance holders and the value list control pair are added only when
			// they are non-null, so the reading side must allow these entries to be missing; every
			// entry after them is written even when its value is null.
			if ( null != this.Tag )
				info.AddValue( "Tag", this.Tag );
			// The field is read instead of the Header property, so serializing never creates a
			// header.
			if ( null != this.header )
				info.AddValue( "Header", this.header );
			if ( null != this.cellAppearanceHolder )
				info.AddValue( "CellAppearanceHolder", this.cellAppearanceHolder );
			if ( null != this.cellButtonAppearanceHolder )
				info.AddValue( "CellButtonAppearanceHolder", this.cellButtonAppearanceHolder );
			if ( null != this.maskLiteralsAppearanceHolder )
				info.AddValue( "MaskListeralsAppearanceHolder", this.maskLiteralsAppearanceHolder );
			if ( null != this.formulaErrorAppearanceHolder )
				info.AddValue( "FormulaErrorAppearance", this.formulaErrorAppearanceHolder );
			if ( null != this.mergedCellAppearanceHolder )
				info.AddValue( "MergedCellAppearance", this.mergedCellAppearanceHolder );
			if ( null != this.filterCellAppearanceHolder )
				info.AddValue( "FilterCellAppearance", this.filterCellAppearanceHolder );
			if ( null != this.filterOperatorAppearanceHolder )
				info.AddValue( "FilterOperatorAppearance", this.filterOperatorAppearanceHolder );
			// valueListId is written only alongside a control name, so the two entries are present
			// together or not at all.
			if ( null != this.valueListControlName )
			{
				info.AddValue( "ValueListControl", this.valueListControlName );
				info.AddValue( "ValueListId", this.valueListId );
			}
			// Raw fields are written, not the resolving getters, so a Default header check box
			// setting is stored as Default rather than as the value the band resolves.
			info.AddValue( "DataType2", this.dataType );
			info.AddValue( "Width", this.width );
			info.AddValue( "Hidden", this.hidden );
			info.AddValue( "HiddenWhenGroupBy", this.hiddenWhenGroupBy );
			info.AddValue( "ColSpan", this.colSpan );
			info.AddValue( "Style", this.style );
			info.AddValue( "ButtonDisplayStyle", this.buttonDisplayStyle );
			info.AddValue( "ValueList", this.valueList );
			info.AddValue( "CellMultiLine", this.cellMultiLine );
			info.AddValue( "ShowInkButton", this.showInkButton );
			info.AddValue( "HeaderCheckBoxVisibility", this.headerCheckBoxVisibility );
			info.AddValue( "HeaderCheckBoxAlignment", this.headerCheckBoxAlignment );
			info.AddValue( "CellActivation", this.cellActivation );
			info.AddValue( "AutoCompleteMode", this.autoCompleteMode );
			info.AddValue( "AutoSizeEdit", this.autoSizeEdit );
			info.AddValue( "MaxLength", this.maxLength );
			info.AddValue( "MinLength", this.minLength );
			info.AddValue( "LockedWidth", this.lockedWidth );
			info.AddValue( "MaskClipMode", this.maskClipMode );
			info.AddValue( "MaskDataMode", this.maskDataMode );
			info.AddValue( "MaskDisplayMode", this.maskDisplayMode );
			info.AddValue( "MaskInput", this.maskInput );
			info.AddValue( "MaxValue", this.maxValue );
			info.AddValue( "MinValue", this.minValue );
			info.AddValue( "MaxValueExclusive", this.maxValueExclusive );
			info.AddValue( "MinValueExclusive", this.minValueExclusive );
			info.AddValue( "MinWidth", this.minWidth );
			info.AddValue( "MaxWidth", this.maxWidth );
			info.AddValue( "Nullable", this.nullable );
			info.AddValue( "PromptChar", this.promptChar );
			info.AddValue( "PadChar", this.padChar );
			info.AddValue( "ProportionalResize", this.proportionalResize );
			info.AddValue( "VertScrollBar", this.vertScrollBar );
			info.AddValue( "ShowCalculatingText", this.showCalculatingText );
			info.AddValue( "Formula", this.formula );
			info.AddValue( "RegexPattern", this.regexPattern );
			info.AddValue( "XsdSuppliedConstraints", this.xsdSuppliedConstraints );
			info.AddValue( "GroupByMode", this.groupByMode );
			info.AddValue( "SortComparisonType", this.sortComparisonType );
			info.AddValue( "CellClickAction", this.cellClickAction );
			info.AddValue( "IgnoreMultiCellOperation", this.ignoreMultiCellOperation );
			info.AddValue( "ValueBasedAppearance", this.valueBasedAppearance );
			info.AddValue( "SortIndicator", this.sortIndicator );
			info.AddValue( "Format", this.format );
			info.AddValue( "CharacterCasing", this.characterCasing );
			info.AddValue( "ImeMode", this.imeMode );
			info.AddValue( "Level", this.level );
			info.AddValue( "TabStop", this.tabStop );
			info.AddValue( "AllowGroupBy", this.allowGroupBy );
			info.AddValue( "UnboundRelativePosition", this.unboundRelativePosition );
			info.AddValue( "AllowRowFiltering", this.allowRowFiltering );
			info.AddValue( "AllowRowSummaries", this.allowRowSummaries );
			info.AddValue( "EditorControlName", this.editorControlName );
			info.AddValue( "RowLayoutColumnInfo", this.rowLayoutColumnInfo );
			info.AddValue( "AutoSizeMode", this.autoSizeMode );
			info.AddValue( "NullText", this.nullText );
			info.AddValue( "CellDisplayStyle", this.cellDisplayStyle );
			info.AddValue( "DefaultCellValue", this.defaultAddRowCellValue );
			info.AddValue( "UseEditorMaskSettings", this.useEditorMaskSettings );
			info.AddValue( "FormulaErrorValue", this.formulaErrorValue );
			info.AddValue( "MergedCellContentArea", this.mergedCellContentArea );
			info.AddValue( "MergedCellStyle", this.mergedCellStyle );
			info.AddValue( "MergedCellEvaluationType", this.mergedCellEvaluationType );
			info.AddValue( "SupportDataErrorInfo", this.supportDataErrorInfo );
			info.AddValue( "FilterEvaluationTrigger", this.filterEvaluationTrigger );
			info.AddValue( "FilterOperandStyle", this.filterOperandStyle );
			info.AddValue( "FilterOperatorDefaultValue", this.filterOperatorDefaultValue );
			info.AddValue( "FilterOperatorDropDownItems", this.filterOperatorDropDownItems );
			info.AddValue( "FilterOperatorLocation", this.filterOperatorLocation );
			info.AddValue( "FilterComparisonType", this.filterComparisonType );
			info.AddValue( "FilterClearButtonVisible", this.filterClearButtonVisible );
			info.AddValue( "ColumnChooserCaption", this.columnChooserCaption );
			info.AddValue( "ExcludeFromColumnChooser", this.excludeFromColumnChooser );
			info.AddValue( "HiddenWhenGroupByOverride", this.hiddenWhenGroupByOverride );
			info.AddValue( "TabIndex", this.tabIndex );
			info.AddValue( "InvalidValueBehavior", this.invalidValueBehavior );
			info.AddValue( "ReserveSortIndicatorSpaceWhenAutoSizing", this.reserveSortIndicatorSpaceWhenAutoSizing );
			info.AddValue( "IsBound", this.bound );
		}

		#endregion
	}
}
