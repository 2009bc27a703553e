using System;
using System.Drawing.Design;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters;
				   
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
			
using Infragistics.Win; 
using Infragistics.Win.AppStyling;

using Infragistics.Win.UltraWinGrid; 

using Infragistics.Win.Layout; 
			
namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGridBand : Infragistics.Shared.KeyedSubObjectBase, ISelectionStrategyProvider, System.Runtime.Serialization.ISerializable, Infragistics.Win.Layout.ILayoutGroup

	{	
		#region Base Overrides

		// SSP 2/15/06 - App Styling
		// 
		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when the specified subobject has changed.
		/// </summary>
		/// <param name="propChange">The property change information.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{			
			// Every later branch uses the layout, so nothing here runs for a band with no layout.
			if ( this.layout == null )
				return;

			// Bumped for any sub-object change, before the source is even identified.
			this.layout.BumpGrandVerifyVersion( );

			// SSP 6/2/03 UWG2115
			// This is important. Ordered column list needs to be rebuilt and
			// fixed headers need to be dirtied after modifying the override.
			// Note that DirtyGridTree doesn't dirty row layouts, which will
			// need to be dirtied when modifying column or group collections.
			//
			#region Handle Override Property Changes
            
			if ( propChange.Source == this.overrideObj )
			{
				// Property ids of other types skip the cache clearing but still reach
				// OnOverrideChanged.
				if ( propChange.PropId is PropertyIds )
				{
					PropertyIds propId = (PropertyIds)propChange.PropId;

					switch ( propId )
					{
						case PropertyIds.HeaderAppearance:						
						case PropertyIds.GroupByColumnHeaderAppearance:
							// These font caches are rebuilt lazily by GetColumnHeaderHeight,
							// GetGroupHeaderHeight and CardLabelHeightDefault on their next call.
							this.isColHdrFontHeightCached = false;
							this.isGroupHdrFontHeightCached = false;
							this.isCardLabelFontHeightCached = false;
							this.isColumnCardFontCacheDirty = true;
							break;
						case PropertyIds.ActiveCardCaptionAppearance:
						case PropertyIds.CardCaptionAppearance:
						case PropertyIds.SelectedCardCaptionAppearance:
							this.isCardCaptionFontHeightCached = false;
							break;
						case PropertyIds.CellPadding:
						case PropertyIds.CellSpacing:
							// Only the min-height cache is cleared. The cached row font height
							// stays, since padding and spacing don't enter the font measurement.
							this.isMinRowHeightCached = false;
							break;
						case PropertyIds.HeaderCheckBoxAlignment:
							StyleUtils.DirtyCachedPropertyVals( this );
							break;
					}										
				}				

				this.layout.OnOverrideChanged( propChange, this );

				// We need to notify the change to the override. This is needed for dm dirtying,
				// if the band is hooked into an override's bands collection. Without this even
				// if you dirtied the grid's override, the data element tree wouldn't be synchronized
				// and dirtied appropriately.
				//
				this.NotifyPropChange( Infragistics.Win.UltraWinGrid.PropertyIds.Override, propChange );
			}
			#endregion // Handle Override Property Changes
			else
			if ( propChange.Source == this.columns )
			{
				// SSP 2/17/06 - App Styling
				// We should clear the cached values if a column moves from one band to another.
				// We could potentially dirty this for groups collection too, but we probably 
				// don't need to do that right now.
				// 
				#region Column Collection Changed

				if ( propChange.PropId is PropertyIds )
				{
					PropertyIds propId = (PropertyIds)propChange.PropId;
					if ( PropertyIds.Add == propId || PropertyIds.ClearUnbound == propId 
						|| PropertyIds.Remove == propId )
					{
						// During InitializingAllSubItems, the per-row column notification and grid
						// dirtying are skipped. The column lists, the cell element cache, row
						// layout info and fixed headers are still dirtied.
						if ( ! this.layout.InitializingAllSubItems )
							this.OnColumnsChanged( );

						// MRS 5/12/2005 - Performance
						// Dirty the Column Lists before calling any DirtyGridElement,
						// because the grid element may look at the column lists when painting (via InitRowCollection).
						this.layout.SynchronizedColListsDirty = true;

						if ( ! this.layout.InitializingAllSubItems )
						{
							this.layout.DirtyGridElement( false );

							if ( null != this.layout.GetColScrollRegions( false ) )
								this.layout.GetColScrollRegions( false ).DirtyMetrics( );
						}

						// SSP 2/21/06 BR10118
						// Bump cell child elements cache version whenever the sorted columns collection changes.
						if ( null != this.layout )
							this.layout.BumpCellChildElementsCacheVersion( );

						// No need to dirty autopreview heights as those don't have anything
						// to do with columns. And also for master/detail levels dirtying autopreview
						// heights is wrong, as auto-preview heights will have been dirtied
						// for any rows in that level.
						//
						this.DirtyRowLayoutCachedInfo( );

						// SSP 3/10/06 BR10969
						// When columns collection is modified, when need to bump the fixed headers
						// version in order to drawa the the new fixed headers.
						// 
						this.BumpFixedHeadersVerifyVersion( );
					}
					else
					{
						// SSP 8/14/02 UWG1352
						// Dirty the fixed headers regions and check if we're resetting the last scroll
						// region. If row autosizing then dirty the row autosizing caches.
						//
						bool needsDirtyingCompleteGridElement = false;

						// SSP 4/12/06 BR11240
						// 
						bool bumpGrandVerifyVersion = false;

						// The trigger carries the column-level property change that reached the
						// band through the columns collection. Without one, only
						// DirtyGridElement(false) runs below.
						if ( propChange.Trigger != null && propChange.Trigger.PropId is PropertyIds )
						{							
							switch ( (PropertyIds)propChange.Trigger.PropId )
							{
								case PropertyIds.ButtonDisplayStyle:
								case PropertyIds.Style:
								case PropertyIds.ValueList:
									// We need to verify the grid element after changing the edit style
									// because in some cases (e.g. for the check box style) we want to hide
									// the editor and display a check box in the cell when the mouse is not
									// over the cell or display the editor when the mouse is over it.
									//
									this.Layout.BumpCellChildElementsCacheVersion( );
									needsDirtyingCompleteGridElement = true;
									
									// SSP 6/20/06 BR13256
									// 
									this.ClearCachedHeightValues( );

									this.BumpHeaderCheckBoxSynchronizationVersion( );
									break;				
								
								// SSP 4/9/05 BR03194
								// Marking the column header height dirty is not sufficient because
								// the layout element still has its cached ChildElementsCacheVersion,
								// causing the scrolling of rows to not re-position the row scroll regions.
								// This also fixes BR03317
								//
								case PropertyIds.ColSpan:
								case PropertyIds.Fixed:
								case PropertyIds.VisiblePosition:
								case PropertyIds.Width:
								case PropertyIds.Hidden:                                
								case PropertyIds.Group:
								case PropertyIds.Level:
								case PropertyIds.IsGroupByColumn:
								case PropertyIds.HiddenWhenGroupBy:
								case PropertyIds.HeaderCheckBoxAlignment:
								// MRS 8/19/04 - UWG3492
								// Added case for PropertyIds.FixOnRight
								case PropertyIds.FixOnRight:
									if ( null != this.layout )
									{
										this.layout.SynchronizedColListsDirty = true;
										this.layout.GetColScrollRegions( false ).DirtyMetrics( );
									}

									this.ClearCachedHeightValues( );
									this.BumpMajorRowHeightVersion( );

									if ( null != this.layout )
										this.layout.BumpCellChildElementsCacheVersion( );
									
									this.DirtyRowLayoutCachedInfo( );
									// The argument is true only when the triggering property is
									// Fixed.
									this.BumpFixedHeadersVerifyVersion( PropertyIds.Fixed == (PropertyIds)propChange.Trigger.PropId );

									// JJD 8/09/00 - added support for Group By
									// The sort order needs to be dirtied whenever a property is changed 
									// that affects groups since groups implicitly sort their columns according
									// to their level. See the notes in the OrderedSortColumns property for
									// more information about the Orderered - Group By - interaction.
									//
									this.DirtyTabOrderedColumns();
									break;

								case PropertyIds.HeaderCheckBoxVisibility:
									if ( null != this.Layout )
									{
										this.Layout.BumpCellChildElementsCacheVersion( );
										this.Layout.DirtyGridElement( false, true );
									}

									break;

								case PropertyIds.CellMultiLine:
								case PropertyIds.AllowRowFiltering:
                                case PropertyIds.UseEditorMaskSettings:
                                case PropertyIds.ShowInkButton:
								case PropertyIds.CharacterCasing:
								case PropertyIds.Case:
									// SSP 4/12/06 BR11240
									// This is important so the headers get styled appropriately when columns
									// are added or removed and such.
									// 
									bumpGrandVerifyVersion = true;
									break;

								case PropertyIds.Editor:
									this.BumpHeaderCheckBoxSynchronizationVersion( );
									break;

								case PropertyIds.MergedCellAppearance:
								case PropertyIds.MergedCellContentArea:
								case PropertyIds.MergedCellEvaluationType:
								case PropertyIds.MergedCellEvaluator:
								case PropertyIds.MergedCellStyle:
									// SSP 10/20/06 BR16567
									// Bump the merged cell version number.
									// 
									this.BumpMergedCellVersion( );
									break;

								// SSP 1/16/07 BR18715
								// Bump the filter operator dropdown items version number whenever the FilterEvaluationType
								// or FilterOperatorDropdownItems property is changed on the columns otherwise the combos
								// that are already created on cells won't take into effect the new settings.
								// 
								case PropertyIds.FilterEvaluationTrigger:
								case PropertyIds.FilterComparisionType:
								case PropertyIds.FilterOperandStyle:
								case PropertyIds.FilterOperatorDropDownItems:
									this.layout.BumpVerifyEditorVersionNumber( this );
									break;

								case PropertyIds.GroupByComparerExt:
									// SSP 8/7/07 BR25353
									// Bump the group by hierarchy version number.
									// 
									this.BumpGroupByHierarchyVersion( );

									// SSP 3/14/07 BR20579
									// Dirty grid element.
									// 
									if ( null != this.layout )
										this.layout.DirtyGridElement( true );
                                    break;
											
								// SSP 4/20/06 BR10863 BR11390
								// Bump the group by version whenever the SortOrder or the ComparerExt property
								// is modified. If group by column is the primary sort column, then even if only
								// the SortOrder is changed, we still need to re-sort the rows.
								// 
								case PropertyIds.SortOrder:
									// SSP 8/7/07 BR25353
									// Bump the cached sorted columns collection version number so we
									// re-sort the rows.
									// 
									if ( this.HasSortedColumns )
                                    {
										// Changing a column's SortOrder forces a resort only when
										// the band has sorted columns. Otherwise nothing is
										// bumped.
										this.SortedColumns.BumpSortVersion( );

                                        needsDirtyingCompleteGridElement = true;

                                        // SSP 8/7/07 BR25353
										// Bump the group by hierarchy version number.
										// 
										this.BumpGroupByHierarchyVersion( );
                                    }

									break;
							}
						}

						// SSP 2/14/07 BR19203
						// Added needsDirtyingCompleteGridElement below. The grid element doesn't automatically
						// re-create child ui elements when display properties change on an ui element (cells for
						// example). Until that's fixed, we need to dirty the it manually. What happens is that
						// some properties cause the cells to become resizable (CellMultiline property for example)
						// which affects the header placement (makes it resizable by mouse drag). Until grid element
						// is dirtied, the cells will overlap the headers so the headers won't get the mouse events
						// to become resizable.
						// 
						if ( null != this.layout )
						{							
							// needsDirtyingCompleteGridElement is true only after an edit style
							// change or a SortOrder change on a band with sorted columns.
							this.layout.DirtyGridElement( needsDirtyingCompleteGridElement );

							// SSP 4/12/06 BR11240
							// 
							if ( bumpGrandVerifyVersion )
								this.layout.BumpGrandVerifyVersion( );
						}
					}
				}
				else
					this.layout.DirtyGridElement( false );
			
				this.NotifyPropChange( PropertyIds.Columns, propChange );
				#endregion // Column Collection Changed
			}
			else if (propChange.Source == this.groups)
			{
				#region Groups Collection Changed

				// SSP 8/14/02 UWG1352
				// Dirty the fixed headers regions and check if we're resetting the last scroll
				// region. If row autosizing then dirty the row autosizing caches.
				//
				// SSP 4/5/05 BR03150
				// Verify cached values when group collection is modified.
				// 
				this.ClearCachedHeightValues( );

				this.layout.SynchronizedColListsDirty = true;
				this.layout.DirtyGridElement( false );
				if ( null != this.layout.GetColScrollRegions( false ) )
					this.layout.GetColScrollRegions( false ).DirtyMetrics( );

				PropertyIds propId = (PropertyIds)propChange.PropId;
				// Only adding, removing or regrouping changes the row layout info. Other group
				// changes skip dirtying it.
				if ( propId == PropertyIds.Add || propId == PropertyIds.Group || propId == PropertyIds.Remove )
				{
					// No need to dirty autopreview heights as those don't have anything
					// to do with columns or groups.
					//
					this.DirtyRowLayoutCachedInfo( );
				}

				this.BumpFixedHeadersVerifyVersion( );

				this.NotifyPropChange( PropertyIds.Groups, propChange );

				// SSP 1/3/06 BR08452
				// 
				this.DirtyTabOrderedColumns( );

				#endregion // Groups Collection Changed
			}
			else if (propChange.Source == this.header)
			{
				#region Header Changed

				// SSP 4/25/07 BR22262
				// Added following if block and else block to call DirtyGridElement.
				// This is needed for the header and band captions that span other bands so they can position themselves appropriately.
				// 
				if ( propChange.PropId is PropertyIds && (PropertyIds)propChange.PropId == PropertyIds.Caption && null != this.header.TextOrientationResolved
					&& ! this.header.TextOrientationResolved.Equals( TextOrientationInfo.Horizontal ) )
				{
					// Only a non-horizontal caption can change header heights. So the caption
					// height cache is cleared and the whole grid element dirtied only in that
					// case.
					this.layout.ClearCachedCaptionHeight( );
					this.layout.DirtyGridElement( true );
				}
				else
					this.layout.DirtyGridElement( false );
			
				this.NotifyPropChange( PropertyIds.Header, propChange );

				#endregion // Header Changed
			}
			else if (propChange.Source == this.cardSettings)
			{
				#region Card Settings Changed

				this.layout.DirtyGridElement( false );
				if ( null != this.layout.GetColScrollRegions( false ) )
					this.layout.GetColScrollRegions( false ).DirtyMetrics( );

				// SSP 5/2/05 BR03618
				// Added following if block.
				//
				if ( this.CardView )
					this.DirtyRowLayoutCachedInfo( );

				StyleUtils.DirtyCachedPropertyVals( this.layout );

				this.NotifyPropChange( PropertyIds.CardSettings, propChange );

				#endregion // Card Settings Changed
			}
			else if ( null != this.columnFilters &&
				propChange.Source == this.columnFilters )
			{
				#region Column Filters Changed

				// Row filter versions and scrollable row counts are bumped only in AllRowsInBand
				// mode. In other modes only the change notification is sent.
				if ( RowFilterMode.AllRowsInBand == this.RowFilterModeResolved )
				{
					this.BumpRowFiltersVersion( );

					this.Layout.BumpScrollableRowCountVersion( );
					this.Layout.RowScrollRegions.DirtyAllVisibleRows( );
					this.Layout.DirtyGridElement( );
				}
				
				this.NotifyPropChange( PropertyIds.ColumnFilters );
				#endregion // Column Filters Changed
			}
			else if ( null != this.summaries &&
				propChange.Source == this.summaries )
			{
				#region Summaries Changed

				// SSP 10/28/04 UWG3238/UWG3512
				//
				this.Layout.RowScrollRegions.DirtyAllVisibleRows( );
				this.Layout.DirtyGridElement( );
				this.DirtyRowLayoutCachedInfo( );
			
				this.NotifyPropChange( PropertyIds.Summaries );

				#endregion // Summaries Changed
			}
			else if (null != this.rowLayouts && propChange.Source == this.RowLayouts)
			{
				// Row layout changes are only reported as a Band change; nothing is dirtied here.
				this.NotifyPropChange( PropertyIds.Band, propChange );
			}
		}
			
		#endregion // OnSubObjectPropChanged

		#endregion // Base Overrides		
	
		#region Private Methods

		#region OnColumnsChanged

		private void OnColumnsChanged( )
		{
			// SSP 3/23/06 BR10915
			// 
			this.orderedColumnsDirty = true;
			// These run before the early return below, so column order and tab order are dirtied
			// for every layout.
			this.DirtyTabOrderedColumns( );

			if ( ! this.Layout.IsDisplayLayout && ! this.Layout.IsPrintLayout && ! this.Layout.IsExportLayout
				|| this.Layout.Grid.InInitializeLayout )
			{
				// If one of the layouts is InternalLayout or IVLayout and we're not in the grid's
				// InitializeLayout event then set fireInitializeRowsOnAllRow to true and return.
				// This will cause the layout's Rows collection to fire the
				// InitializeRow event of all the rows that get created. This is necessary for some
				// of the support code that relies on the InitializeRow event to happen for all rows.
				// Becuase we're returning prior to verifying the columns below, the InitializeRow event
				// won't be fired until someone checks the Rows property on the layout which would trigger
				// VerifyColumns() call from SortedRows property below.
				// 
				if ( this.Layout.IsRowsCollectionAllocated )
					this.Layout.Rows.fireInitializeRowsOnAllRow = true;
				return;
			}

			// Only reached for display, print or export layouts outside InitializeLayout.
			if ( null != this.sortedColumns )
				this.sortedColumns.VerifyColumns( );
			
			foreach ( UltraGridRow row in this.Layout.Rows.NonNullItems )
				row.OnColumnsChanged( );
        }

		#endregion // OnColumnsChanged

		#region ActualColDisplayLevels
		
		internal int ActualColDisplayLevels	
		{
			get
			{
				// Multiple column levels apply only when groups are displayed and the row layout
				// style is not GroupLayout. Otherwise one level is used.
				if ( this.GroupsDisplayed && this.RowLayoutStyle != RowLayoutStyle.GroupLayout )
					return this.levelCount;

				return 1;
			}
		}

		#endregion // ActualColDisplayLevels

		#region GetTotalHeaderHeight

		// SSP 8/14/02 UWG1352
		// Added GetTotalHeaderHeight method. This is used by the DataAreaUIElement's DataChildElements
		// property to get the band's header height. If no row scroll region exists yet to get the
		// band headers regions' metrics from, we call this method instead.
		//
		internal int GetTotalHeaderHeight( )
		{
			return this.GetTotalHeaderHeight( true );
		}

		internal int GetTotalHeaderHeight( bool includeOverlappedBorders )
		{
			// Group header height is added below only outside card view, and only when the row
			// layout style is neither ColumnLayout nor GroupLayout.
			int totalHeaderHeight = this.GetColumnHeaderHeight( includeOverlappedBorders ) + this.Header.GetBandHeaderHeight( );

			if ( !this.CardView )
			{
				switch ( this.RowLayoutStyle )
				{
					case RowLayoutStyle.ColumnLayout:
					case RowLayoutStyle.GroupLayout:
						break;
					default:
						totalHeaderHeight += this.GroupHeaderHeight;
						break;
				}
			}

			// SSP 6/28/02 UWG1425
			// Take into consideration the separator after the headers. Just set the
			// special row separator value not to separate after headers if you don't
			// this.
			//
			if ( totalHeaderHeight > 0 && this.HasSpecialRowSeparatorAfterHeaders )
				totalHeaderHeight += this.SpecialRowSeparatorHeightResolved;

			// The separator after headers is added only when some header height exists, so a band
			// with no headers gets 0.
			return totalHeaderHeight;
		}

		#endregion // GetTotalHeaderHeight

		#region HasSpecialRowSeparatorAfterHeaders

		internal bool HasSpecialRowSeparatorAfterHeaders
		{
			get
			{
				// AfterHeaders is tested as a bit, so any combined separator value that includes
				// it counts.
				return ( 0 != ( (int)SpecialRowSeparator.AfterHeaders & (int)this.GetSpecialRowSeparatorResolved( null ) ) );
			}
		}

		#endregion // HasSpecialRowSeparatorAfterHeaders

		#region GroupHeaderHeight

		internal int GroupHeaderHeight
		{
			get
			{
				return this.GetGroupHeaderHeight( false );
			}
		}
		

		/// <summary>
		/// Returns 0 when there is no visible group list or it is empty. It also returns 0 when
		/// group headers are hidden, unless ignoreHidden is set. Example: font 13 with 1 line gives
		/// 13. A vertical caption measuring 40 raises that to 40, header border 1 adds 2, and the
		/// spacing adds 4, giving 46.
		/// </summary>
		internal int GetGroupHeaderHeight( bool ignoreHidden )
		{
			List<UltraGridGroup> visibleGroups = this.GetVisibleGroupsList( );
	
			if ( null == visibleGroups )
				return 0;
			
			// && binds tighter than ||, so an empty group list returns 0 even when ignoreHidden is
			// true.
			if ( !ignoreHidden && !this.groupHeadersVisible || visibleGroups.Count == 0 )
				return 0;

			if ( ! this.isGroupHdrFontHeightCached )
			{
				int maxCustomGroupHeaderHeight = 0;

				// SSP 5/2/05 BR03618
				// Added if condition.
				//
				if ( null != this.groups )
					maxCustomGroupHeaderHeight = this.groups.MaxHeaderFontHeight;

				// MBS 3/26/09 - TFS12815
				// We should account for all of the states here.
				int overrideGroupHeaderFontHeight =
					this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.Header,
					StyleUtils.Role.GroupHeader, Infragistics.Win.AppStyling.RoleState.Normal );

				this.cachedGroupHdrFontHeight = Math.Max( overrideGroupHeaderFontHeight, maxCustomGroupHeaderHeight );
				this.isGroupHdrFontHeightCached = true;
			}
			
			// Vertical captions of visible groups in the loop below can only raise this value.
			int headerHeight = this.cachedGroupHdrFontHeight * this.GroupHeaderLines;

			// SSP 11/8/03 UWG2715
			// Also take into consideration the fonts of the descendant bands' groups.
			//
			// ----------------------------------------------------------------------
			foreach ( UltraGridGroup visibleGroup in visibleGroups )
			{
				// AS 1/13/05
				// UseRowLayout support.
				//
				// If the group is hidden, don't take it into account for the height as well.
				//
				if ( !visibleGroup.HiddenResolved && !visibleGroup.Header.Hidden )
				{
					// SSP 12/9/03 UWG2715
					// Only the vertical groups need to have their font heights take into account.
					//
					TextOrientationInfo textOrientation = visibleGroup.Header.TextOrientationResolved;
					
					// SSP 9/3/04 UWG1611
					// If the group header captions are vertical, then we want to take multiple lines wrapping
					// of the group header captions into account. This is necessary because when the group header
					// captions are vertical, they will wrap due to horizontal clipping and hence the height of
					// the group header captions need to take that into account.
					//
					// ------------
					
					if ( null != textOrientation 
					    && !textOrientation.Equals( TextOrientationInfo.Horizontal ) )
					{
						// BF 5/4/05
						// NOTE that the UltraGridGroupByBoxUIElement.PostPositionChildElementsHelper
						// also calculationed and sets a clip rect based on the same criteria and
						// logic as is used here.  If you change the calculations or basis of the
						// calculations here, please update this method as well!
						//
						AppearanceData anAppearance = new AppearanceData();
						// This uses the same flags value as the column header measurement in
						// GetColumnHeaderHeight, so both measure captions the same way.
						AppearancePropFlags anAppearanceFlags = (AppearancePropFlags)0x3E00008;
						visibleGroup.Header.ResolveAppearance( ref anAppearance, anAppearanceFlags );

						// SSP 10/4/05 BR06711
						// Since we are clipping the headers to one line, we shouldn't be wrapping the header
						// captions when calculcating the height.
						//
						Size captionSize = this.layout.CalculateFontSize( ref anAppearance, 
							visibleGroup.Header.Caption, -1, textOrientation );

						int groupVertHeight = captionSize.Height;
						headerHeight = Math.Max( headerHeight, groupVertHeight );
					}
					// ------------
				}
			}
            // ----------------------------------------------------------------------

			headerHeight += 2 * this.HeaderBorderThickness;

			// Add 4 for top and bottom 2 pixel spacing between column header text and borders.
			// 
			headerHeight += 4;

			return headerHeight;
		}

		#endregion

		#region LowestLevelOverride

		internal UltraGridOverride LowestLevelOverride
		{
			get
			{
				// SSP 6/25/03 UWG2139
				//
				if ( null != this.overrideObj )
					return this.overrideObj;

				// The band's own override wins. Otherwise the layout's override is used, or null
				// when neither exists.
				return this.layout.HasOverride ? this.layout.Override : null;
			}
		}
		#endregion // LowestLevelOverride

		#region GetColumnHeaderHeight

		/// <summary>
		/// Gets the height of the column headers within this band (including inheritance).
		/// </summary>
		/// <returns>An integer value which indicates the height of the column headers within this band.</returns>
		public int GetColumnHeaderHeight( )
		{
			return this.GetColumnHeaderHeight( true /* includeOverlappedBorders */ );
		}

        internal int GetColumnHeaderHeightIgnoreHidden()
        {
            // ignoreHidden true measures the headers even when they are not shown in a separate
            // area.
            return this.GetColumnHeaderHeight(true, false, true);
        }

		#region CardLabelHeightDefault

		// MD 1/26/07 - 7.3 Performance
		// Added this property for optimization
		internal int CardLabelHeightDefault
		{
			get
			{
				if ( this.CardView == false )
					return 0;

				// Outside card view this returns 0 without filling the cache. An override
				// HeaderAppearance change clears the cache.
				if ( this.isCardLabelFontHeightCached == false )
				{
					// MBS 3/26/09 - TFS12815
					// We should account for all of the states here.
					int overrideCardLabelHeight =
						this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.Header,
						StyleUtils.Role.ColumnHeader, Infragistics.Win.AppStyling.RoleState.Normal );

					this.cachedCardLabelFontHeight = overrideCardLabelHeight;
					this.isCardLabelFontHeightCached = true;
				}

				return this.cachedCardLabelFontHeight;
			}
		}

		#endregion // CardLabelHeightDefault
		
		// SSP 2/18/06 - Optimizations
		// Moved the implementation into the new overload below.
		// 
		internal int GetColumnHeaderHeight( bool includeOverlappedBorders )
		{
			// The three-argument overload returns 0 when neither column nor group headers show in
			// a separate area. ignoreHidden or singleHeaderHeight overrides this.
			return this.GetColumnHeaderHeight( includeOverlappedBorders, false, false );
		}

		// SSP 2/18/06 - Optimizations
		// Added singleHeaderHeight parameter to indicate that only height of a single header is 
		// desired rather then the entire height of the column header area taking into account 
		// the column headers.
		//
		internal int GetColumnHeaderHeight( bool includeOverlappedBorders, bool singleHeaderHeight, bool ignoreHidden )
		{
			// SSP 1/21/06 BR08861
			// Added !this.groupHeadersVisible to the if check below.
			//
			if ( !ignoreHidden && !singleHeaderHeight && !ColHeadersVisibleInSeparateAreaResolved && !GroupHeadersVisibleInSeparateAreaResolved )
				return 0;

			// Do this before the ezInheritedBand checks because it could 
			// be used in that computation
			//
			if ( ! this.isColHdrFontHeightCached )
			{
				// SSP 5/2/05 BR03618
				// cachedColHdrFontHeight cached column header height should take into account the
				// header of the last column as well.
				//
				int maxCustomColumnHeaderHeight = 0;

				// SSP 4/26/06 BR12172
				// If no columns have custom headers then don't even bother looping through the columns.
				// There is this.MaxHeaderFontHeight cached property on the ColumnsCollection that
				// returns the max header height for custom columns (columns with custom headers.
				// 
				if ( null != this.columns )
					maxCustomColumnHeaderHeight = this.columns.MaxHeaderFontHeight;

				// MBS 3/26/09 - TFS12815
				// We should account for all of the states here.
				int overrideHeaderFontHeight =
					this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.Header,
					StyleUtils.Role.ColumnHeader, Infragistics.Win.AppStyling.RoleState.Normal );

				// The cached value is the larger of the override header font height and the
				// largest custom column header font height. An override HeaderAppearance or
				// GroupByColumnHeaderAppearance change clears it.
				this.cachedColHdrFontHeight = Math.Max( overrideHeaderFontHeight, maxCustomColumnHeaderHeight );
				this.isColHdrFontHeightCached = true;
			}

			// SSP 4/14/06 BR11343
			// 
			int headerHeight = 0;

			// SSP 1/27/07
			// If we are wrapping the header text then calculate the max height of visible
			// bands.
			//
			if ( this.WrapHeaderTextResolved )
			{
				// With wrapped header text, the height is the tallest visible column's card label,
				// and header border thickness is not added.
				foreach ( UltraGridColumn column in this.Columns )
				{
                    // MRS 5/21/2008
                    // Fix for BR32901
                    // Never include Hidden (actual) columns in this calculation
					if ( !column.Hidden && !column.Header.HiddenResolved )
						headerHeight = Math.Max( headerHeight, column.CardLabelSize.Height );
				}
			}
			else
			{
				// Example: font 13 with colHeaderLines 2 gives 26. Header border 1 makes it 28,
				// and the 4-pixel spacing below makes it 32.
				headerHeight = this.cachedColHdrFontHeight * this.colHeaderLines;

				// SSP 11/26/03 UWG2715
				// Also take into consideration vertical caption fonts.
				//
				//-------------------------------------------------------------------
				foreach ( UltraGridColumn column in this.Columns )
				{
					// SSP 5/2/05 BR03618
					// Only include the visible columns.
					//
					if ( !column.Hidden && !column.Header.HiddenResolved )
					{
						// SSP 9/10/04 UWG1589
						// If the column header caption is vertical, then we should use this column's
						// header caption for calculating the height of the header rather then the max
						// column header height.
						//
						// ----------------------------------------------------------------------------
						TextOrientationInfo textOrientation = column.Header.TextOrientationResolved;
						// A vertical caption is measured without wrapping (width -1). It can only
						// raise the height above the line-based value, never lower it.
						if ( null != textOrientation 
							&& ! textOrientation.Equals( TextOrientationInfo.Horizontal ) )
						{
							// BF 5/4/05
							// NOTE that the UltraGridHeaderUIElement.PositionChildElements
							// also calculationed and sets a clip rect based on the same criteria and
							// logic as is used here.  If you change the calculations or basis of the
							// calculations here, please update the UltraGridHeaderUIElement as well!
							//
							AppearanceData anAppearance = new AppearanceData();
							AppearancePropFlags anAppearanceFlags = (AppearancePropFlags)0x3E00008;
							column.Header.ResolveAppearance( ref anAppearance, anAppearanceFlags );

							// SSP 10/4/05 BR06711
							// Since we are clipping the headers to max column header height, we shouldn't be
							// wrapping the column header captions when calculcating the height or the width.
							// 
							Size captionSize = this.layout.CalculateFontSize( ref anAppearance, 
								column.Header.Caption, -1, textOrientation );

							int columnVertHeight = captionSize.Height;
							headerHeight = Math.Max( headerHeight, columnVertHeight );
						}
						// ---------------------------------------------------------------------------
					}
				}
				//-------------------------------------------------------------------

				headerHeight += 2 * this.HeaderBorderThickness;
			}

			// Make room for the header check boxes that are displayed above or below the captions.
			//
			if ( this.ContainsColumnWithVisibleHeaderCheckBoxOnTopOrBottom )
				headerHeight += UIElementDrawParams.GetGlyphSize( GlyphType.CheckBox, this.Layout.UIElement ).Height + 3;

			// SSP 2/18/06 - Optimizations
			// Added singleHeaderHeight parameter to indicate single header. This is used by
			// UltraGridHeaderRegion.NonConstantHeaderHeight which needs to check if the region
			// is auto-height becasue it should automatically adjust height. This reduced the
			// number of verify iterations when band's colheaderlines > 1 or card labels are
			// wrapped in card view from a mulitple times to 2. The verifies were being done because
			// changing the header heights modifies the height required by the columns so the 
			// columns adjust their heights which causes the column area to resize so the column
			// scrollbar min bounds changes and the scroll buttons grow or shrink making them
			// bit smaller or taller causing further changes in the row scroll regions' required
			// heights and the cycle continues till we stablize eventually.
			//
			// AS 6/3/05
			// Moved this up a bit since we need to increment regardless of the row layout.
			//
			// Add 4 for top and bottom 2 pixel spacing between column header text and borders.
			// 
			headerHeight += 4;
			// This returns before the row-layout and display-level adjustments, so the value is
			// the height of one header only.
			if ( singleHeaderHeight )
				return headerHeight;

			// If we have row layouts, then delegate to the row layouts to calculate the 
			// height. Call the PreferredHeaderLayoutSize property that will return the 
			// right size.
			// SSP 7/19/04
			// Replaced UseRowLayoutResolved with resolved one since it takes into account
			// the CardView style.
			//
			if ( this.UseRowLayoutResolved )
			{
				// With row layouts, the preferred header layout size gives the height. Level
				// multiplication and border sharing below are skipped.
				Size preferredLine = this.PreferredHeaderLayoutSize;

				// MD 8/26/06
				// Width/Height properties now retrun int always.
				return preferredLine.Height;
			}

			// Continuing the example with 2 display levels: 32 * 2 = 64. That becomes 63 when
			// borders are shared and overlapped borders are excluded.
			headerHeight *= this.ActualColDisplayLevels;

            // AS 7/6/04 UWG3261
			// -------------------------------------------------------------------------
            if (!includeOverlappedBorders)
            {
				// SSP 4/3/06 - Optimizations
				// Instead of unsharing merged borders, we are setting the row scroll region spacing
				// to negative value to take in account the overlapping of merged borders.
				// 
				if ( this.ShareRowBorders )
                    headerHeight -= 1;
            }
			// -------------------------------------------------------------------------

			return headerHeight;
		}

		#endregion // GetColumnHeaderHeight

		#region IsDescendantOfBand

		/// <summary>
		/// A band is not its own descendant; IsTrivialDescendantOf adds that case. A null ancestor
		/// matches every band, because the walk ends at the root, whose parent is null.
		/// </summary>
		internal bool IsDescendantOfBand( UltraGridBand ancestorBand )
		{
			if ( ancestorBand == this.parentBand )
				return true;

			if ( null == this.parentBand )
				return false;

			return this.parentBand.IsDescendantOfBand( ancestorBand );
		}

		#endregion // IsDescendantOfBand

		#region IsTrivialDescendantOf

		internal bool IsTrivialDescendantOf( UltraGridBand band )
		{
			if ( this == band )
				return true;

			return IsDescendantOfBand( band );
		}

		#endregion // Band Util Functions

		#region AdjustOrigin

		internal void AdjustOrigin( int adjustment )
		{
			this.origin += adjustment;
		}

		#endregion // AdjustOrigin

		#region ShareRowBorders

		internal bool ShareRowBorders
		{
			get
			{
				// SSP 6/13/05 - NAS 5.2 Fixed Rows
				// Instead of separately checking for merged borders, header merge style and
				// row border style, call a method on the layout that handles all that.
				//
				return this.Layout.CanMergeAdjacentBorders( this.BorderStyleRowResolved );
			}
		}		

		#endregion // ShareRowBorders

		#region GroupsDisplayed

		internal bool GroupsDisplayed
		{
			get
			{
				// If any groups are defined return true
				if ( ( null != this.groups ) && ( this.RowLayoutStyle != RowLayoutStyle.ColumnLayout ) )
					return  this.groups.Count > 0;
				
				return false;
			}
		}
		#endregion // GroupsDisplayed

		#region HasSiblingBands

		internal bool HasSiblingBands
		{
			get
			{
				// Index 0 of SortedBands is skipped in the loop below. This band and hidden bands
				// are not counted as siblings.
				UltraGridLayout layout = this.layout;

				// SSP 12/6/01
				// Only ViewStyleBand has this restriction.
				//
				if ( ! layout.ViewStyleImpl.IsMultiBandDisplay )
					return false;

				// The root band (index 0) doesn't have rows associated with it. So
				// don't bother checking for it.
				//
				if ( null == this.parentBand )
					return false;

				// AS 8/9/05
				// Breaking change. In this case, everything that called this
				// method was checking for hidden at the same time so we are
				// optimizing the code here (and where it is called).
				//
				for ( int i = 1; i < layout.SortedBands.Count; i++ )
				{
					// SSP 7/19/04 - UltraCalc
					//
					if ( layout.SortedBands[i] != this && !layout.SortedBands[i].HiddenResolved &&
						layout.SortedBands[i].ParentBand == this.parentBand )
						return true;
				}

				return false;
			}
		}
		#endregion // HasSiblingBands

		// AS 8/3/05 NAS 5.3 Header/Column moving
		#region MinHeightRequiredByColumns
		internal int MinHeightRequiredByColumns
		{
			get
			{
				// SSP 3/9/07 BR18743
				// Use another property.
				// 
				return null != this.columns ? this.columns.MinHeightRequiredByColumns : 0;
			}
		}
		#endregion // MinHeightRequiredByColumns

		#region ResizeRow

		/// <summary>
		/// Resizes a row and raises BeforeRowResize and AfterRowResize when fireEvents is true and
		/// the grid is an UltraGrid. Cancelling BeforeRowResize returns before any height changes
		/// and skips AfterRowResize. With synchronized row sizing, every visible row of this band
		/// in every row scroll region gets the new height. Otherwise only row does, so row must
		/// then be non-null.
		/// </summary>
		internal void ResizeRow( UltraGridRow row, int newHeight, bool fireEvents )
		{
			UltraGrid grid = this.Layout.Grid as UltraGrid;

			if ( fireEvents && null != grid )
			{
				BeforeRowResizeEventArgs e = new BeforeRowResizeEventArgs( row, newHeight );
				grid.FireEvent( GridEventIds.BeforeRowResize, e );
				if ( e.Cancel )
					return;
			}

			#region Standard

			if ( ! this.isSynchronizingRowHeights && RowSizing.Sychronized == this.RowSizingResolved )
			{
				// The stored height leaves out the resized row's auto-preview part. For example,
				// newHeight 40 with a 12-pixel auto-preview stores 28. row may be null on this
				// path.
				this.synchronizedRowHeight = newHeight - ( null != row ? row.AutoPreviewHeight : 0  );
				this.synchronizedRowHeightVersion++;

				// This is set before any row is touched. Any ResizeRow reached while the loop runs
				// therefore takes the plain SetHeight path instead of starting a second
				// synchronization pass.
				this.isSynchronizingRowHeights = true;

				try
				{
				
				if ( this.Layout.RowScrollRegions != null )
				{

					for ( int i = 0; i < this.Layout.RowScrollRegions.Count; i++ )
					{
						RowScrollRegion rsr = this.Layout.RowScrollRegions[ i ];

						// SSP 8/1/02
						// Added a preventative null check.
						//
						if ( null != rsr )
						{

							bool	firstRow = true;

							// JJD - only set height if row is same level
							for ( int j = 0; j < rsr.VisibleRows.Count; j++ )
							{
								VisibleRow visibleRow = rsr.VisibleRows[ j ];
								UltraGridRow currRow;
								
								if ( visibleRow != null && null != ( currRow = visibleRow.Row ) &&
									this == visibleRow.Band )
								{
									currRow.SetHeight( newHeight );
									// JJD 7/20/01
									// need to also resize any parent tiers
									// Only need to sync all the tiers of parent rows once per
									// row scroll region for efficiency
									//
									if ( firstRow )
									{
										// Parent tiers are synchronized once per scroll region, on
										// the first matching visible row. The walk goes from row's
										// parent up to the root.
										UltraGridRow parentRow = row;

										while ( parentRow != null )
										{
											parentRow = parentRow.ParentRow;

											if ( parentRow != null )
											{
												parentRow.SynchSameTierParentRows( newHeight );
											}
										}
										firstRow = false;
									}
								}
							}
						}
					}

					// The version is bumped again after all rows are set, so anything that
					// recorded it during the loop now sees it as stale.
					this.synchronizedRowHeightVersion++;

					this.layout.BumpGrandVerifyVersion( );

					this.layout.RowScrollRegions.DirtyAllVisibleRows( false );
					this.layout.DirtyGridElement( false );
				}

				}
				catch ( Exception )
				{
				}

				// This is reached even when the loop throws, because the exception is swallowed
				// above. The flag never stays set after this method.
				this.isSynchronizingRowHeights = false;
			}
			else
			{
				// With unsynchronized sizing only the given row changes, so row must not be null
				// here.
				row.SetHeight( newHeight );
			}
			
			#endregion // Standard

			if (fireEvents &&  grid != null )
				grid.FireEvent( GridEventIds.AfterRowResize, new RowEventArgs( row ) );
		}
		
		#endregion // ResizeRow

		#region OverrideMinRowHeight

		internal int OverrideMinRowHeight
		{
			// SSP 6/25/03 UWG2139
			// Added overrideObj to the following logic. It was missing.
			//
			get
			{
				// The band override is checked first, then the layout override, and only
				// explicitly set values count. -1 means neither one set MinRowHeight.
				if ( this.HasOverride && overrideObj.ShouldSerializeMinRowHeight() )
					return overrideObj.MinRowHeight;

				if ( this.layout.HasOverride && layout.Override.ShouldSerializeMinRowHeight( ) )
					return layout.Override.MinRowHeight;

				// If the override MinRowHeight hasn't been set, then return -1.
				//
				return -1;
			}
		}
		#endregion // OverrideMinRowHeight
		
		#region GetMinRowHeight

		internal int GetMinRowHeight( )
		{
			return this.GetMinRowHeightHelper( true );
		}

		private int CalcMinRowHeight( )
		{
			UltraGridOverride loOverride = this.LowestLevelOverride;

			int selectedRowFontHeight   = 0;
			int selectedCellFontHeight  = 0;
			int editCellFontHeight      = 0;
			int activeRowFontHeight     = 0;
			int activeCellFontHeight    = 0;
			int cellFontHeight          = 0;
			int rowFontHeight           = 0;
			int rowAltFontHeight        = 0;

			// JJD 8/23/01 - fix for spr 730
			// Get the max value for 'MinRowHeight' using also
			// the calculated max value of all the resolved fonts.
			//
			int columnWidthHeightRequirement = this.MinHeightRequiredByColumns;

			// SSP 6/3/02
			// Get the font heights across all the states of the cells and rows
			// and take the max.
			//
			
			// Only consider overrides as the grid will make sure the appearance/font
			// for custom rows and cells get available.
			//
			if ( null != loOverride )
			{
				// SSP 2/15/06 - App Styling
				// Added appropriate roles.
				// 
				selectedRowFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.SelectedRow, 
					false, StyleUtils.Role.Row, RoleState.Selected );
				selectedCellFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.SelectedCell, 
					false, StyleUtils.Role.Cell, RoleState.Selected );
				editCellFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.EditCell, 
					false, StyleUtils.Role.Cell, RoleState.EditMode );
				activeRowFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.ActiveRow, 
					false, StyleUtils.Role.Row, RoleState.Active );
				activeCellFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.ActiveCell, 
					false, StyleUtils.Role.Cell, RoleState.Active );
				cellFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.Cell,
					false, StyleUtils.Role.Cell, RoleState.Normal );

				// MRS 10/28/04 - UltraFilterRow
				rowFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.Row, false,
					StyleUtils.Role.Row, RoleState.Normal );
				rowAltFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.RowAlternate,
					false, StyleUtils.Role.Row, RoleState.AlternateItem );
			}

			// Fall back to the row appearance in the layout. Take it into account only if
			// the row font height for the rows hasn't been taken into account already.
			//
			
			if ( rowFontHeight == 0 )
				rowFontHeight = this.layout.DefaultFontHeight;
			
			// The result is the largest of all the state font heights and the column requirement.
			// With no row font from an override, the layout's default font height stands in, so
			// the result is never below it.
			int minHeight = 0;
			minHeight = Math.Max( minHeight, selectedRowFontHeight );
			minHeight = Math.Max( minHeight, selectedCellFontHeight );
			minHeight = Math.Max( minHeight, editCellFontHeight );
			minHeight = Math.Max( minHeight, activeRowFontHeight );
			minHeight = Math.Max( minHeight, activeCellFontHeight );
			minHeight = Math.Max( minHeight, cellFontHeight );
			minHeight = Math.Max( minHeight, rowFontHeight );
			minHeight = Math.Max( minHeight, rowAltFontHeight );
			minHeight = Math.Max( minHeight, columnWidthHeightRequirement );

			return minHeight;
		}

		internal int CalcMinGroupByRowHeight( )
		{
			int selectedRowFontHeight = 0;
			int activeRowFontHeight   = 0;
			int rowFontHeight         = 0;
			int rowAltFontHeight      = 0;

			UltraGridOverride loOverride = this.LowestLevelOverride;

			if ( null != loOverride )
			{
				selectedRowFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.SelectedRow,
					false, StyleUtils.Role.Row, RoleState.Selected );
				activeRowFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.ActiveRow,
					false, StyleUtils.Role.Row, RoleState.Active );
				rowFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.Row,
					false, StyleUtils.Role.Row, RoleState.Normal );
				rowAltFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.RowAlternate,
					false, StyleUtils.Role.Row, RoleState.AlternateItem );
			}

			// Same fallback as CalcMinRowHeight. Column size requirements are not considered for
			// group-by rows.
			if ( rowFontHeight == 0 )
				rowFontHeight = this.layout.DefaultFontHeight;

			int minHeight = 0;
			minHeight = Math.Max( minHeight, selectedRowFontHeight );
			minHeight = Math.Max( minHeight, activeRowFontHeight );
			minHeight = Math.Max( minHeight, rowFontHeight );
			minHeight = Math.Max( minHeight, rowAltFontHeight );

			return minHeight;
		}
		
		/// <summary>
		/// Computes and caches the band's minimum row height. When synchronized is true, the result
		/// also covers every other visible band in multi-row tier view styles. It also raises the
		/// row-height dirty flag, which IsRowHeightDirty then reports once. The other bands are
		/// queried with synchronized false, so the recursion stops after one level.
		/// </summary>
		private int GetMinRowHeightHelper( bool synchronized )
		{
			if ( synchronized )
				this.isRowHeightDirty = true;

			// JJD 10/09/01
			// Fixed the infinite loop issue where we call back to 
			// the layout below. To solve this we cache the value,
			// so the second time we don't need to call CalcMinRowHeight
			//
			if ( ! this.isRowFontHeightCached )
			{
				// The font part is cached apart from the min height. A CellPadding or CellSpacing
				// change clears only isMinRowHeightCached, so the height is rebuilt without
				// measuring fonts again.
				this.cachedRowFontHeight = this.CalcMinRowHeight( );

				this.isRowFontHeightCached = true;
			}

			if ( !this.isMinRowHeightCached )
			{
				// JJD 09/24/01 - added support for RowLayouts
				int cachedBandRowHeight = 0;

                // SSP 7/19/04 
                // UseRowLayout is obsolete. Use UseRowLayoutResolved instead.
                // 
				if ( UseRowLayoutResolved )
				{
					cachedBandRowHeight = this.GetLayoutRowHeight( true );
				}
				else
				{
					// SSP 11/4/03 Implemented the row sizing border rendering feature.

					// SSP 5/11/04 - rows border merging
					// Added CellSpacingResolved
					
					int shareBorderOffset = CellSpacingResolved;
					int borderThickness = this.Layout.GetBorderThickness( this.BorderStyleCellResolved );
					int fontHeightOffset = 0;
					int heightOffset = 0;

					// If cells are spaced apart or their borders can't merge, each cell carries
					// both of its borders (2 * thickness). Otherwise stacked cells share one
					// border, so only one thickness goes between levels. In that case the row adds
					// its own two borders only when row borders can't merge.
					if ( shareBorderOffset > 0 || ! this.Layout.CanMergeAdjacentBorders( this.BorderStyleCellResolved ) )
					{
						fontHeightOffset = 2 * borderThickness;
						heightOffset = 2 * borderThickness;
					}
					else
					{
						fontHeightOffset = borderThickness;

						if ( ! this.Layout.CanMergeAdjacentBorders( this.BorderStyleRowResolved ) )
							heightOffset = 2 * borderThickness;
					}
				
					// Example: font height 13, cell padding 1 and cell spacing 0 give 2 + (13 + 1
					// * 2 + 0 * 2) = 17.
					cachedBandRowHeight = 2 + ( this.cachedRowFontHeight + 
						this.CellPaddingResolved * 2 + shareBorderOffset * 2 );


					int actualColLevels = this.ActualColDisplayLevels;

					// SSP 10/4/05 BR06514
					// 
					// --------------------------------------------------------------------------
					if ( actualColLevels > 1 )
					{
						// Continuing with 2 levels and a merged cell border of 1: 17 * 2 + 1 * (2
						// - 1) = 35. Row borders then add heightOffset plus 2 * row border
						// thickness, e.g. 35 + 0 + 2 = 37.
						cachedBandRowHeight *= actualColLevels;
						cachedBandRowHeight += fontHeightOffset * ( actualColLevels - 1 );
					}
					// --------------------------------------------------------------------------

					// AS 7/6/04 UWG3261
					cachedBandRowHeight += heightOffset + 2 * this.Layout.GetBorderThickness( this.BorderStyleRowResolved );
				}


				if ( synchronized )
				{
					ViewStyleBase styleBase = this.Layout.ViewStyleImpl;

					// SSP 9/27/04 UWG3668
					// Only consider synchronized bands when getting the min row height.
					//
					if ( styleBase.HasMultiRowTiers )
					{
						// The result is the largest min height across all visible bands. This band
						// is skipped because its own value is already in cachedBandRowHeight.
						for ( int i = 0; i < this.layout.SortedBands.Count; i++ )
						{
							UltraGridBand band = this.layout.SortedBands[i];

							// AS 8/9/05
							// Breaking change. In this case, everything that called this
							// method was checking for hidden at the same time so we are
							// optimizing the code here (and where it is called).
							//
							if ( band != this && !band.HiddenResolved )
								cachedBandRowHeight = Math.Max( cachedBandRowHeight, band.GetMinRowHeightHelper( false ) );
						}
					}
				}

				// The synchronized and unsynchronized results share this one cache. Later calls
				// return it whatever argument they pass, until isMinRowHeightCached is cleared.
				this.cachedMinRowHeight = cachedBandRowHeight;
				this.isMinRowHeightCached = true;

				return cachedBandRowHeight;
			}
			else 
				return this.cachedMinRowHeight;
		}

		#endregion // GetMinRowHeight

		#region ScrollTipsEnabled

		internal bool ScrollTipsEnabled
		{
			get 
			{
                // AS 12/14/04 UWG3783
                // If the scroll tips were disabled because they were set to hide, then
                // we should use the parent band's scroll tips.
                //
                // If we have scrolltips for this band return true
				TipStyle style = this.TipStyleScrollResolved(false);
				// A band set to Hide defers to its parent, so the nearest ancestor that shows
				// scroll tips enables them. A root set to Hide gives false.
				if (TipStyle.Hide != style)
                    return true;

				// See if any parent has scroll tips enabled
				else if (this.parentBand != null)
					return parentBand.ScrollTipsEnabled;
			
                // Otherwise return false
				return false;
			}
		}
		#endregion // ScrollTipsEnabled
		
		#region HierarchicalLevel
		
		internal int HierarchicalLevel
		{
			get
			{
				// The root band is level 0 and its child bands are level 1.
				int level = 0;
				UltraGridBand band = this.parentBand;

				while ( band != null )
				{
					level++;

					band = band.ParentBand;
				}
				return level;
			}
		}
		#endregion // HierarchicalLevel
		
		#region SynchronizedRowHeightVersion
		
		internal int SynchronizedRowHeightVersion
		{ 
			get { return this.synchronizedRowHeightVersion; }
		}
		#endregion // SynchronizedRowHeightVersion

		#region MajorRowHeightVersion
		
		internal int MajorRowHeightVersion
		{ 
			get { return this.majorRowHeightVersion; }
		}
		#endregion // MajorRowHeightVersion

		#region BumpMajorRowHeightVersion
		
		internal void BumpMajorRowHeightVersion( )
		{ 
			this.synchronizedRowHeightVersion++;
			// After this bump the major version equals the synchronized version. ResizeRow later
			// advances only the synchronized one.
			this.majorRowHeightVersion = this.synchronizedRowHeightVersion;

            // SSP 7/15/04
            // We need to call DirtyGridElement since nothing would've caused the row scroll
            // regions of changed rows to dirty their cached rows and cards (virtual lists etc...).
            //
			if ( null != this.Layout )
			{
				this.Layout.BumpGrandVerifyVersion( );
				this.Layout.DirtyGridElement( true );
			}
		}
		#endregion // BumpMajorRowHeightVersion

		#region IsRowHeightDirty
		
		internal bool IsRowHeightDirty
		{ 
			get
			{
				// Reading clears the flag, so only the first read after GetMinRowHeight returns
				// true.
				if ( this.isRowHeightDirty )
				{
					this.isRowHeightDirty = false;
					return true;
				}
				else
					return false;
			}
		}
		#endregion // IsRowHeightDirty


		#endregion // Private Methods
	}
}
