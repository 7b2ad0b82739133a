/*
 * Builds a rates management page from four search grids: rates at top left, the selected rate's
 * sell lifecycle actions at top right, its rate details at bottom left and the selected detail's
 * schedules at bottom right. Choosing a rate fetches the full rate, which fills the details and
 * lifecycle grids; choosing a detail fetches that detail's schedules. Add and edit buttons
 * navigate to other views and record a LastManageType, which NavigatedBack reads to reload only
 * the affected grid before resetting it. Delete, copy, favourite and activation buttons call
 * services directly and then refresh. Selection collections on _model drive the enabled state of
 * most buttons through converter bindings.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Grpc.Admission.Rates;
using PeltaZa.BL.Repository;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SearchGridControl.Addons;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Converters;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.Admission;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Sessions;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.Rates;

internal class RatesPageView : Page, INavigationPage
{
	/// <summary>
	/// Root layout: two equal-height star rows in a single column, holding _topRowGrid and
	/// _bottomRowGrid.
	/// </summary>
	private Grid _grid = new();
	/// <summary>
	/// Holds the rates grid in column 0 and the lifecycle grid in column 2, split 4:1 around a
	/// fixed 3 px gap column.
	/// </summary>
	private Grid _topRowGrid;
	/// <summary>
	/// Holds the rate detail grid in column 0 and the schedule grid in column 2, split 1:2 around a
	/// fixed 3 px gap column.
	/// </summary>
	private Grid _bottomRowGrid;
	/// <summary>
	/// Kept as a field so UpdateRateActionButtons can swap its icon between Star16 and Star24 to
	/// match the selected rate.
	/// </summary>
	private IconicButton _favoriteButton;
	/// <summary>
	/// Kept as a field so UpdateRateActionButtons can swap its icon between ToggleOn24 and
	/// ToggleOff24 to match the selected rate.
	/// </summary>
	private IconicButton _activationButton;

	/// <summary>
	/// Serves as the page's DataContext and as the binding source whose SelectedRateItems,
	/// SelectedRateDetailItems and SelectedRateDetailScheduleItems collections enable or disable
	/// the edit, copy and delete buttons.
	/// </summary>
	private RatesPageModel _model = new();

	#region Lifecycle components

	/// <summary>
	///     UI adapter for sell lifecycle actions (grid only needs a string column)
	/// </summary>
	private class UxSellLifecycleActionItem
	{
		/// <summary>
		/// Holds the enum name of an EnumSellLifecycleAction as text; the add and delete handlers
		/// parse it back case-insensitively and skip any entry that does not parse.
		/// </summary>
		[GridHeaderName("UxSellLifecycleActionItem_Action")]
		public string Action { get; set; }
	}

	/// <summary>
	///     Keeps track of which window/context the user was in, so we can update correctly when they return.
	/// </summary>
	private enum LastManageType
	{
		/// <summary>
		/// None means no reload is pending; NavigatedBack does nothing for it.
		/// </summary>
		None,
		Rate,
		RateDetail,
		RateDetailSchedule,
		RateAction
	}

	/// <summary>
	///     Current lifecycle items (populated when loading a Rate).
	/// </summary>
	private List<UxSellLifecycleActionItem> _currentLifecycleItems = new();

	/// <summary>
	/// Set just before each add or edit navigation. NavigatedBack reads it once to choose which
	/// grid to reload, then resets it to None, so a later return without a new navigation triggers
	/// no reload.
	/// </summary>
	private LastManageType _lastManageType;

	#endregion Lifecycle components

	#region CreateSfDataTableUxRate

	private SearchGridControl<UxRate> searchGridControlUxRate;

	/// <summary>
	/// The order matters. The row grids must exist before any search grid is added to them. The
	/// lifecycle grid must be assigned before its add button binds to it as a source.
	/// </summary>
	public RatesPageView()
	{
		DataContext = _model;

		CreateMainGrid();

		CreateSfDataTableUxRate();
		CreateSfDataTableSellLifecycle();

		CreateSfDataTableUxRateDetail();
		CreateSfDataTableUxRateDetailSchedule();

		searchGridControlUxRate?.SearchAutoEmpty();
		Content = _grid;
	}

	private void CreateMainGrid()
	{
		// Both rows use 1* height, so the top and bottom halves share the page height equally.
		_grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
		_grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
		_grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

		_topRowGrid = new Grid();
		_topRowGrid.RowDefinitions.Add(new RowDefinition());
		// Top row widths are 4*, 3 px and 1*. For example, at 1003 px wide the rates grid gets 800
		// px and the lifecycle grid gets 200 px.
		_topRowGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(4, GridUnitType.Star) });
		_topRowGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(3, GridUnitType.Pixel) });
		_topRowGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
		_grid.Children.Add(_topRowGrid);
		Grid.SetRow(_topRowGrid, 0);
		Grid.SetColumn(_topRowGrid, 0);

		_bottomRowGrid = new Grid();
		_bottomRowGrid.RowDefinitions.Add(new RowDefinition());
		_bottomRowGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
		_bottomRowGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(3, GridUnitType.Pixel) });
		// Bottom row widths are 1*, 3 px and 2*. For example, at 903 px wide the details grid gets
		// 300 px and the schedules grid gets 600 px.
		_bottomRowGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(2, GridUnitType.Star) });
		_grid.Children.Add(_bottomRowGrid);

		Grid.SetRow(_bottomRowGrid, 1);
		Grid.SetColumn(_bottomRowGrid, 0);
	}

	private void CreateSfDataTableUxRate()
	{
		searchGridControlUxRate = new SearchGridControl<UxRate>(true, EnumPages.EnumRates);
		searchGridControlUxRate.SelectedItemChanged += SearchGridControlUxRate_SelectedItemChanged;
		// SingleDeselect lets the user clear the only selection, which reaches SelectedRate as
		// null and empties the lower grids.
		searchGridControlUxRate.SetSelectionMode(GridSelectionMode.SingleDeselect);

		// The grid invokes this with its current pattern and paging; SearchWithLastPatternInfo
		// later replays the same arguments.
		searchGridControlUxRate.SearchFunction = SendRatesSearchFunc;

		// Add Menu Buttons
		searchGridControlUxRate.AddMenuElement(CreateAddRateButton());
		searchGridControlUxRate.AddMenuElement(CreateEditRateButton());
		searchGridControlUxRate.AddMenuElement(CreateDeleteRateButton());
		searchGridControlUxRate.AddMenuElement(CreateCopyRateButton());

		_favoriteButton = CreateFavoriteRateButton();
		searchGridControlUxRate.AddMenuElement(_favoriteButton);

		_activationButton = CreateActivationRateButton();
		searchGridControlUxRate.AddMenuElement(_activationButton);

		// Keep global selection model in sync
		searchGridControlUxRate.SelectedItemsArrayChanged += (s, e) =>
		{
			// A null selection array is replaced with an empty collection, so the count converters
			// and OfType calls always see a non-null collection.
			_model.SelectedRateItems = e ?? new System.Collections.ObjectModel.ObservableCollection<object>();
			UpdateRateActionButtons();
		};

		_topRowGrid.Children.Add(searchGridControlUxRate);
		Grid.SetColumn(searchGridControlUxRate, 0);
	}

	private void CreateSfDataTableSellLifecycle()
	{
		searchGridControlSellLifecycle = new SearchGridControl<UxSellLifecycleActionItem>(true, EnumPages.EnumRates);
		searchGridControlSellLifecycle.HideSearch();
		searchGridControlSellLifecycle.SetSelectionMode(GridSelectionMode.Single);
		// OnSelectedRateChanged also sets IsEnabled on this grid directly every time the selected
		// rate changes.
		searchGridControlSellLifecycle.SetBinding(IsEnabledProperty, new Binding(nameof(SelectedRate)) { Source = this, Converter = new NullToBoolConverter() });

		searchGridControlSellLifecycle.AddMenuElement(CreateAddLifecycleButton());
		var deleteBtn = CreateDeleteLifecycleButton();
		// The delete button starts disabled, and the handler below enables it only when at least
		// one lifecycle row is selected.
		deleteBtn.IsEnabled = false;
		searchGridControlSellLifecycle.AddMenuElement(deleteBtn);

		// Delete requires selection
		searchGridControlSellLifecycle.SelectedItemsArrayChanged += (s, e) =>
		{
			deleteBtn.IsEnabled = e != null && e.Count > 0;
		};

		_topRowGrid.Children.Add(searchGridControlSellLifecycle);
		Grid.SetColumn(searchGridControlSellLifecycle, 2);
	}

	private IconicButton CreateAddLifecycleButton()
	{
		IconicButton addLifecycleButton = new (new SymbolIcon(SymbolRegular.Add24, 24, false))
		{
			ToolTip = MessagesRepository.Instance.Get("CommonAddButton")
		};
		addLifecycleButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage };
		// One-way binding to the lifecycle grid's IsEnabled, so this add button is disabled
		// whenever the grid is disabled.
		addLifecycleButton.SetBinding(IsEnabledProperty, new Binding(nameof(IsEnabled)) { Source = searchGridControlSellLifecycle, Mode = BindingMode.OneWay });

		addLifecycleButton.Clicked += (_, _) =>
		{
			_lastManageType = LastManageType.RateAction;
			// Falls back to 0 when no rate is selected.
			var rateId = SelectedRate?.RateId ?? 0;
			// Converts the displayed action names back to enum values and drops any name that does
			// not parse. The target view receives only actions that already exist on the rate.
			var existingActions = _currentLifecycleItems
				.Select(i => Enum.TryParse<EnumSellLifecycleAction>(i.Action, true, out var parsed)
					? (EnumSellLifecycleAction?)parsed
					: null)
				.Where(v => v.HasValue)
				.Select(v => v.Value)
				.ToList();

			GlobalNavigationManager.NavigateAction(
				"/addrateactionview",
				new List<KeyValuePair<string, object>>
				{
					new("RateId", rateId),
					new("ExistingActions", existingActions)
				});
		};

		return addLifecycleButton;
	}

	private IconicButton CreateDeleteLifecycleButton()
	{
		// Disables each selected lifecycle action with one request per item, sent in sequence with
		// IsEnabled false. Rows that fail to parse are skipped. Afterwards OnSelectedRateChanged
		// reloads the rate, so the grid shows what the server now holds. Nothing is sent when
		// there is no selection or no selected rate.
		return new SGDeleteButton(async () =>
		{
			var selectedItems = searchGridControlSellLifecycle.SelectedItemsList?.OfType<UxSellLifecycleActionItem>().ToList();

			if (selectedItems != null && selectedItems.Count > 0 && SelectedRate != null)
			{
				var manageRateActionService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageRateActionService>();
				foreach (var item in selectedItems)
				{
					if (!Enum.TryParse<EnumSellLifecycleAction>(item.Action, true, out var action))
					{
						continue;
					}

					var req = new UxManageRateActionRequest
					{
						RateId = SelectedRate.RateId,
						SellLifecycleAction = action,
						IsEnabled = false
					};

					await manageRateActionService.CallApiHubAsync<UxCommonManageResponse, UxManageRateActionRequest>(req).ConfigureAwait(true);
				}

				OnSelectedRateChanged();
			}
		})
		{ Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage } };
	}

	private void UpdateRateActionButtons()
	{
		// Guards calls made before both buttons are assigned in CreateSfDataTableUxRate, for
		// example a selection event raised between the subscription and the button creation.
		if (_favoriteButton == null || _activationButton == null)
			return;

		// Reads the first UxRate from the model's selection array rather than SelectedRate; the
		// two are updated by separate grid events.
		var selected = _model.SelectedRateItems?.OfType<UxRate>().FirstOrDefault();
		var hasSelection = selected != null;

		// Enable/disable based on selection
		_favoriteButton.IsEnabled = hasSelection;
		_activationButton.IsEnabled = hasSelection;

		if (!hasSelection)
			return;

		// Update icons based on current state
		// Favorite button - icon changes based on IsGlobalFavourite
		_favoriteButton.SetIcon(new SymbolIcon(
			selected.IsGlobalFavourite ? SymbolRegular.Star16 : SymbolRegular.Star24,
			24, false));

		// Activation button - icon changes between On and Off
		_activationButton.SetIcon(new SymbolIcon(
			selected.IsActive ? SymbolRegular.ToggleOn24 : SymbolRegular.ToggleOff24,
			24, false));
	}

	/// <summary>
	/// Any item that is not a UxRate, including null, becomes a null SelectedRate. The setter then
	/// clears the detail, schedule and lifecycle grids.
	/// </summary>
	private void SearchGridControlUxRate_SelectedItemChanged(object sender, object e)
	{
		SelectedRate = e as UxRate;
		UpdateRateActionButtons();
	}

	/// <summary>
	///     The public method that gets Rates by Grpc
	/// </summary>
	/// <param name="searchGridControlPatternInfo"></param>
	/// <returns></returns>
	public async Task<object> SendRatesSearchFunc(SearchGridControlPatternInfo searchGridControlPatternInfo)
	{
		var searchRequestsSender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

		var request = new UxSearchRequest
		{
			IsLiteSearch = false,
			Type = EnumSearchType.Rates,
			SearchCriteria = new UxSearchCriteria
			{
				Filter = new UxFilterGroup
				{
					Filters = new List<UxFilter>()
					{
						new UxFieldFilter
						{
							Field = EnumField.RateName,
							Operator = EnumOperator.Like,
							Values = new[] { searchGridControlPatternInfo.SearchPattern }
						}
					}
				},
				Page = new UxPageRequest
				{
					Page = searchGridControlPatternInfo.PageIndex,
					PageSize = searchGridControlPatternInfo.PageSize,
				},
				FieldSortOrder = new List<UxFieldSortOrder>
				{
					new()
					{
						Field = EnumField.RateName,
						SortDirection = EnumSortDirection.Asc
					}
				},
			}
		};

		// ConfigureAwait(true) resumes on the UI thread, which the grid needs when it consumes the
		// result.
		return await searchRequestsSender.SendSearchRequest<UxRate>(request).ConfigureAwait(true);
	}

	private IconicButton CreateAddRateButton()
	{
		IconicButton addRateButton = new (new SymbolIcon(SymbolRegular.Add24, 24, false))
		{
			ToolTip = MessagesRepository.Instance.Get("CommonAddButton")
		};

		addRateButton.Clicked += (_, _) =>
		{
			_lastManageType = LastManageType.Rate;
			// Add mode passes no RateId; returning with LastManageType.Rate makes NavigatedBack
			// rerun the rate search.
			GlobalNavigationManager.NavigateAction("/managerateactionview", new List<KeyValuePair<string, object>>{new ("EditWindowMode", EnumEditWindowMode.Add)});
		};

		return addRateButton;
	}

	private IconicButton CreateCopyRateButton()
	{
		IconicButton copyRateButton = new(new SymbolIcon(SymbolRegular.Copy24, 24, false))
		{
			ToolTip = MessagesRepository.Instance.Get("RatesPageView_CopyRate")
		};
		copyRateButton.SetBinding(IsEnabledProperty, new Binding(nameof(RatesPageModel.SelectedRateItems)) { Source = _model, Converter = new ArrayToSingleSelectedButtonConverter() });

		copyRateButton.Clicked += async (_, _) =>
		{
			// Returns without calling the service when no UxRate is selected.
			if (_model.SelectedRateItems?.OfType<UxRate>().FirstOrDefault() is not { } selected)
			{
				return;
			}

			var copyService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<CopyRateService>();
			var copyReq = new UxCommonIdRequest { Id = selected.RateId };
			var copyResp = await copyService.CallApiHubAsync<UxCommonManageResponse, UxCommonIdRequest>(copyReq).ConfigureAwait(true);

			// Refresh list and select the new copied rate if possible
			var newId = copyResp?.Ids?.FirstOrDefault() ?? 0;
			// Reruns the last search, so the list keeps its pattern and page. The copy can only be
			// selected if it lands on the reloaded page.
			await searchGridControlUxRate.SearchWithLastPatternInfo().ConfigureAwait(true);

			if (newId != 0)
			{
				var newItem = searchGridControlUxRate.GetCurrentItems()?.FirstOrDefault(r => r.RateId == newId);
				if (newItem != null)
				{
					searchGridControlUxRate.SetSelection(newItem);
				}
			}

			// Keep state/buttons aligned
			UpdateRateActionButtons();
		};
		copyRateButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage };

		return copyRateButton;
	}

	private IconicButton CreateFavoriteRateButton()
	{
		IconicButton favoriteRateButton = new(new SymbolIcon(SymbolRegular.Star24, 24, false))
		{
			ToolTip = MessagesRepository.Instance.Get("RatesPageView_CreateFavorite"),
			IsEnabled = false
		};
		favoriteRateButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage };

		favoriteRateButton.Clicked += async (_, _) =>
		{
			var selected = _model.SelectedRateItems?.OfType<UxRate>().FirstOrDefault();
			if (selected == null) return;

			// Sends the inverse of the current flag. For example, a rate with IsGlobalFavourite
			// true is sent IsEnabled false.
			var newValue = !selected.IsGlobalFavourite;

			var favService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<UpdateRateFavouriteService>();
			var favReq = new UxCommonActionRequest
			{
				Id = selected.RateId,
				IsEnabled = newValue
			};
			await favService.CallApiHubAsync<UxCommonManageResponse, UxCommonActionRequest>(favReq).ConfigureAwait(true);

			// Refresh and keep selection on the updated item
			var keepId = selected.RateId;
			await searchGridControlUxRate.SearchWithLastPatternInfo().ConfigureAwait(true);
			var updated = searchGridControlUxRate.GetCurrentItems()?.FirstOrDefault(r => r.RateId == keepId);
			if (updated != null)
			{
				searchGridControlUxRate.SetSelection(updated);
			}

			UpdateRateActionButtons();
		};

		return favoriteRateButton;
	}

	private IconicButton CreateActivationRateButton()
	{
		IconicButton activationRateButton = new(new SymbolIcon(SymbolRegular.ToggleOff24, 24, false))
		{
			ToolTip = MessagesRepository.Instance.Get("RatesPageView_CreateActivation"),
			IsEnabled = false
		};
		activationRateButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage };

		activationRateButton.Clicked += async (_, _) =>
		{
			var selected = _model.SelectedRateItems?.OfType<UxRate>().FirstOrDefault();
			if (selected == null) return;

			// Sends the inverse of IsActive, so an active rate is sent IsEnabled false and an
			// inactive one true.
			var newValue = !selected.IsActive;

			var activationService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<UpdateRateActivationService>();
			var req = new UxCommonActionRequest
			{
				Id = selected.RateId,
				IsEnabled = newValue
			};
			await activationService.CallApiHubAsync<UxCommonManageResponse, UxCommonActionRequest>(req).ConfigureAwait(true);

			// Refresh and keep selection on the updated item
			var keepId = selected.RateId;
			await searchGridControlUxRate.SearchWithLastPatternInfo().ConfigureAwait(true);
			var updated = searchGridControlUxRate.GetCurrentItems()?.FirstOrDefault(r => r.RateId == keepId);
			if (updated != null)
			{
				searchGridControlUxRate.SetSelection(updated);
			}

			UpdateRateActionButtons();
		};

		return activationRateButton;
	}

	private IconicButton CreateEditRateButton()
	{
		IconicButton editRateButton = new (new SymbolIcon(SymbolRegular.Edit24, 24, false))
		{
			ToolTip = MessagesRepository.Instance.Get("CommonEditButton")
		};
		editRateButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage };
		// CountEqualsOneConverter enables editing only while exactly one rate is selected.
		editRateButton.SetBinding(IsEnabledProperty, new Binding(nameof(RatesPageModel.SelectedRateItems)) { Source = _model, Converter = new CountEqualsOneConverter() });

		editRateButton.Clicked += (_, _) =>
		{
			if (_model.SelectedRateItems?.OfType<UxRate>().FirstOrDefault() is { } uxRate)
			{
				_lastManageType = LastManageType.Rate;
				GlobalNavigationManager.NavigateAction("/managerateactionview", new List<KeyValuePair<string, object>>
				{
					new ("EditWindowMode", EnumEditWindowMode.Edit),
					new ("RateId", uxRate.RateId)
				});
			}
		};

		return editRateButton;
	}

	private IconicButton CreateDeleteRateButton()
	{
		var deleteButton = new SGDeleteButton(async () =>
		{
			// Deletes each selected rate with its own request, awaited in sequence.
			// RefreshRatesAsync then reruns the search and reselects the previous SelectedRate if
			// its id is still in the results.
			if (_model.SelectedRateItems?.Count > 0)
			{
				var deleteService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteRateService>();
				foreach (var uxRate in _model.SelectedRateItems.OfType<UxRate>())
				{
					var req = new UxCommonIdRequest { Id = uxRate.RateId };
					await deleteService.CallApiHubAsync<UxCommonManageResponse, UxCommonIdRequest>(req).ConfigureAwait(true);
				}

				await RefreshRatesAsync().ConfigureAwait(true);
			}
		})
		{ ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton") };

		deleteButton.SetBinding(IsEnabledProperty, new Binding(nameof(RatesPageModel.SelectedRateItems)) { Source = _model, Converter = new CountGreaterThanZeroConverter() });
		deleteButton.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage };
		return deleteButton;
	}
	#endregion CreateSfDataTableUxRate

	/// <summary>
	/// Gets or sets the currently selected rate.
	/// </summary>
	public UxRate SelectedRate
	{
		get => _selectedRate;
		// Every assignment reruns OnSelectedRateChanged, even when the same rate is assigned
		// again.
		set
		{
			_selectedRate = value;
			OnSelectedRateChanged();
		}
	}

	/// <summary>
	/// Sets enabled states first, then either clears the grids for a null rate or fetches the full
	/// rate. After the await, the response is dropped if the selection has changed. For example, if
	/// rate 5 is selected and then rate 7 before 5's reply arrives, request.Id 5 does not match 7,
	/// so only rate 7's data is shown.
	/// </summary>
	private async void OnSelectedRateChanged()
	{
		// Rates of type Asset are handled as rental: their detail and schedule grids stay disabled
		// and empty.
		var isRentalRate = SelectedRate?.RateType == EnumRateType.Asset;

		// Only RateDetail should be disabled for Rental
		if (searchGridControlUxRateDetail != null)
			searchGridControlUxRateDetail.IsEnabled = SelectedRate != null && !isRentalRate;

		// RateDetailSchedule should remain disabled while RateDetail is disabled
		if (searchGridControlUxRateDetailSchedule != null)
			searchGridControlUxRateDetailSchedule.IsEnabled = false;

		// Lifecycle should be enabled when a rate is selected
		if (searchGridControlSellLifecycle != null)
			searchGridControlSellLifecycle.IsEnabled = SelectedRate != null;

		if (SelectedRate == null)
		{
			searchGridControlUxRateDetail.SetEmptyValue();
			searchGridControlUxRateDetailSchedule?.SetEmptyValue();
			if (searchGridControlSellLifecycle != null)
			{
				searchGridControlSellLifecycle.SetEmptyValue();
				_currentLifecycleItems.Clear();
			}

			UpdateRateActionButtons();
			return;
		}

		// For rental rates the detail lists are emptied, but the fetch below still runs so the
		// lifecycle actions load.
		if (isRentalRate)
		{
			// Empty out detail lists in UI, but keep RateDetail GUI disabled (already set above)
			searchGridControlUxRateDetail.SetEmptyValue();
			searchGridControlUxRateDetailSchedule?.SetEmptyValue();
		}

		// Fetch complete rate, including details.
		var request = new UxCommonIdRequest { Id = SelectedRate.RateId };
		var rateResponse = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetRateService>()
			.CallApiHubAsync<UxRateResponse, UxCommonIdRequest>(request).ConfigureAwait(true);
		if (SelectedRate?.RateId != request.Id) return;

		// A missing response or rate yields an empty list, so the detail grid clears instead of
		// keeping the old rows.
		var rateDetails = rateResponse?.Rate?.RateDetails ?? new List<UxRateDetail>();

		if (!isRentalRate)
		{
			searchGridControlUxRateDetail.Update(rateDetails);
		}
		// The lifecycle list is rebuilt from the enum names on each load, and the grid receives a
		// separate copy of the list.
		_currentLifecycleItems = rateResponse?.Rate?.SellLifecycleActions?
			.Select(a => new UxSellLifecycleActionItem { Action = a.ToString() })
			.ToList() ?? new List<UxSellLifecycleActionItem>();
		searchGridControlSellLifecycle.Update(_currentLifecycleItems.ToList());
		
		UpdateRateActionButtons();
	}

	#region CreateSfDataTableUxRateDetail

	private UxRate _selectedRate;
	private UxRateDetail _selectedRateDetail;
	private SearchGridControl<UxRateDetail> searchGridControlUxRateDetail;

	/// <summary>
	/// Gets or sets the currently selected rate detail.
	/// </summary>
	public UxRateDetail SelectedRateDetail
	{
		get => _selectedRateDetail;
		set
		{
			_selectedRateDetail = value;
			OnSelectedRateDetailChanged();
		}
	}

	/// <summary>
	/// Enables the schedule grid only for a selected detail of a non-Asset rate. It clears the
	/// schedules when there is no detail or the rate is rental; otherwise it starts the schedule
	/// fetch.
	/// </summary>
	private void OnSelectedRateDetailChanged()
	{
		var isRentalRate = SelectedRate?.RateType == EnumRateType.Asset;

		if (searchGridControlUxRateDetailSchedule != null)
			searchGridControlUxRateDetailSchedule.IsEnabled = SelectedRateDetail != null && !isRentalRate;

		if (SelectedRateDetail == null)
		{
			searchGridControlUxRateDetailSchedule.SetEmptyValue();
			return;
		}

		if (isRentalRate)
		{
			// Don't show/load schedules for Rental. (GUI should be disabled already in OnSelectedRateChanged.)
			searchGridControlUxRateDetailSchedule.SetEmptyValue();
			return;
		}

		// Fetch this RateDetail's schedules by calling GetRateDetail with the detail id.
		var getRateDetailService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetRateDetailService>();
		var request = new UxCommonIdRequest { Id = SelectedRateDetail.RateDetailId };
		// The fetch is started without awaiting. UpdateRateDetailScheduleAsync itself drops the
		// result if the selected detail changes meanwhile.
		_ = UpdateRateDetailScheduleAsync(getRateDetailService, request);
	}

	/// <summary>
	/// Used by detail selection, schedule deletion and NavigatedBack. After the await, it writes to
	/// the grid only if the selected detail id still equals the requested id. It takes the
	/// schedules of the first returned detail, or an empty list when any part of the response is
	/// missing.
	/// </summary>
	private async Task UpdateRateDetailScheduleAsync(GetRateDetailService getRateDetailService, UxCommonIdRequest request)
	{
		var detailResponse = await getRateDetailService.CallApiHubAsync<
			UxRateDetailResponse,
			UxCommonIdRequest>(request).ConfigureAwait(true);
		if (SelectedRateDetail?.RateDetailId != request.Id) return;

		var schedules = detailResponse?.RateDetails?.FirstOrDefault()?.RateDetailSchedules ?? new List<UxRateDetailSchedule>();
		searchGridControlUxRateDetailSchedule.Update(schedules);
	}

	private void CreateSfDataTableUxRateDetail()
	{
		searchGridControlUxRateDetail = new SearchGridControl<UxRateDetail>(true, EnumPages.EnumRates);

		searchGridControlUxRateDetail.AddMenuElement(CreateAddRateDetailButton());
		searchGridControlUxRateDetail.AddMenuElement(CreateEditRateDetailButton());
		searchGridControlUxRateDetail.AddMenuElement(CreateDeleteRateDetailButton());

		searchGridControlUxRateDetail.SelectedItemChanged += SearchGridControlUxRateDetail_SelectedItemChanged;
		// Feeds the detail edit and delete button bindings with the grid's current
		// multi-selection.
		searchGridControlUxRateDetail.SelectedItemsArrayChanged += (s, e) => { _model.SelectedRateDetailItems = e; };
		searchGridControlUxRateDetail.SetBinding(IsEnabledProperty, new Binding(nameof(SelectedRate)) { Source = this, Converter = new NullToBoolConverter() });
		searchGridControlUxRateDetail.HideSearch();

		_bottomRowGrid.Children.Add(searchGridControlUxRateDetail);
		Grid.SetColumn(searchGridControlUxRateDetail, 0);
	}

	#endregion CreateSfDataTableUxRateDetail

	#region CreateSfDataTableUxRateDetailSchedule

	private SearchGridControl<UxRateDetailSchedule> searchGridControlUxRateDetailSchedule;
	private SearchGridControl<UxSellLifecycleActionItem> searchGridControlSellLifecycle;

	private void CreateSfDataTableUxRateDetailSchedule()
	{
		searchGridControlUxRateDetailSchedule = new SearchGridControl<UxRateDetailSchedule>(true, EnumPages.EnumRates);

		searchGridControlUxRateDetailSchedule.AddMenuElement(CreateAddRateDetailScheduleButton());
		searchGridControlUxRateDetailSchedule.AddMenuElement(CreateEditRateDetailScheduleButton());
		searchGridControlUxRateDetailSchedule.AddMenuElement(CreateDeleteRateDetailScheduleButton());

		searchGridControlUxRateDetailSchedule._sfDataGrid.AutoGeneratingColumn += (s, e) =>
		{
			// StartTime and EndTime columns are shown with the short time pattern.
			if (e.Column.MappingName is "StartTime" or "EndTime")
			{
				(e.Column as GridDateTimeColumn).Pattern = Syncfusion.Windows.Shared.DateTimePattern.ShortTime;
			}

			// Show the duration value formatted according to the parallel duration type.
			if (e.Column.MappingName == nameof(UxRateDetailSchedule.OverRateTimeDurationValue))
			{
				// Replaces the generated duration column with a template column that keeps the
				// same header text. Its TextBlock passes both the value and
				// OverRateTimeDurationTypeId to SecondsToDurationByTypeConverter, so the text
				// depends on both fields.
				var col = new GridTemplateColumn
				{
					MappingName = nameof(UxRateDetailSchedule.OverRateTimeDurationValue),
					HeaderText = e.Column.HeaderText,
				};

				var contentFactory = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
				var mb = new MultiBinding
				{
					Converter = new SecondsToDurationByTypeConverter(),
					Mode = BindingMode.OneWay,
				};
				mb.Bindings.Add(new Binding(nameof(UxRateDetailSchedule.OverRateTimeDurationValue)));
				mb.Bindings.Add(new Binding(nameof(UxRateDetailSchedule.OverRateTimeDurationTypeId)));
				contentFactory.SetBinding(System.Windows.Controls.TextBlock.TextProperty, mb);

				col.CellTemplate = new DataTemplate { VisualTree = contentFactory };
				e.Column = col;
			}
		};

		searchGridControlUxRateDetailSchedule.SelectedItemsArrayChanged += (s, e) => { _model.SelectedRateDetailScheduleItems = e; };
		// Schedules follow the selected rate detail. OnSelectedRateDetailChanged and
		// OnSelectedRateChanged also set IsEnabled on this grid directly.
		searchGridControlUxRateDetailSchedule.SetBinding(IsEnabledProperty, new Binding(nameof(SelectedRateDetail)) { Source = this, Converter = new NullToBoolConverter() });
		searchGridControlUxRateDetailSchedule.HideSearch();

		_bottomRowGrid.Children.Add(searchGridControlUxRateDetailSchedule);
		Grid.SetColumn(searchGridControlUxRateDetailSchedule, 2);
	}
	#endregion CreateSfDataTableUxRateDetailSchedule

	#region Buttons
	private IconicButton CreateAddRateDetailButton()
	{
		var button = new IconicButton(new SymbolIcon(SymbolRegular.Add24, 24, false))
		{
			ToolTip = MessagesRepository.Instance.Get("CommonAddButton")
		};

		button.Clicked += (_, _) =>
		{
			_lastManageType = LastManageType.RateDetail;
			// Passes 0 as RateId when no rate is selected.
			var rateId = SelectedRate?.RateId ?? 0;
			GlobalNavigationManager.NavigateAction("/manageratedetailactionview", new List<KeyValuePair<string, object>>
			{
				new ("EditWindowMode", EnumEditWindowMode.Add),
				new ("RateId", rateId)
			});
		};
		button.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage };
		return button;
	}

	private IconicButton CreateEditRateDetailButton()
	{
		var button = new IconicButton(new SymbolIcon(SymbolRegular.Edit24, 24, false))
		{
			ToolTip = MessagesRepository.Instance.Get("CommonEditButton")
		};

		button.SetBinding(IsEnabledProperty, new Binding(nameof(RatesPageModel.SelectedRateDetailItems)) { Source = _model, Converter = new CountEqualsOneConverter() });
		button.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage };

		button.Clicked += (_, _) =>
		{
			if (_model.SelectedRateDetailItems?.OfType<UxRateDetail>().FirstOrDefault() is { } uxRateDetail)
			{
				_lastManageType = LastManageType.RateDetail;
				// Edit passes only the detail id; returning with LastManageType.RateDetail reloads
				// the whole rate.
				GlobalNavigationManager.NavigateAction("/manageratedetailactionview", new List<KeyValuePair<string, object>>
				{
					new ("EditWindowMode", EnumEditWindowMode.Edit),
					new ("RateDetailId", uxRateDetail.RateDetailId)
				});
			}
		};
		return button;
	}
	private IconicButton CreateDeleteRateDetailButton()
	{
		var deleteButton = new SGDeleteButton(async () =>
		{
			if (_model.SelectedRateDetailItems?.Count > 0)
			{
				var deleteService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteRateDetailsService>();
				// All selected detail ids go into one request, unlike rate deletion, which sends
				// one request per rate.
				var ids = _model.SelectedRateDetailItems.OfType<UxRateDetail>().Select(d => d.RateDetailId).ToList();
				var req = new UxCommonIdsRequest { Ids = ids };
				await deleteService.CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(req).ConfigureAwait(true);

				// Reloading the rate refreshes the detail list. The schedule grid is emptied
				// because its detail may no longer exist.
				OnSelectedRateChanged();
				searchGridControlUxRateDetailSchedule.SetEmptyValue();
			}
		})
		{ Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage }, ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton") };

		deleteButton.SetBinding(IsEnabledProperty, new Binding(nameof(RatesPageModel.SelectedRateDetailItems)) { Source = _model, Converter = new CountGreaterThanZeroConverter() });
		return deleteButton;
	}
	private void SearchGridControlUxRateDetail_SelectedItemChanged(object sender, object e)
	{
		SelectedRateDetail = e as UxRateDetail;
	}

	private IconicButton CreateAddRateDetailScheduleButton()
	{
		var button = new IconicButton(new SymbolIcon(SymbolRegular.Add24, 24, false))
		{
			ToolTip = MessagesRepository.Instance.Get("CommonAddButton")
		};
		button.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage };

		button.Clicked += (_, _) =>
		{
			_lastManageType = LastManageType.RateDetailSchedule;
			// Uses the first item of the detail grid's own selection and passes the whole detail
			// and rate objects. Nothing is opened when no detail is selected.
			if (searchGridControlUxRateDetail.SelectedItemsList?.FirstOrDefault() is UxRateDetail detail)
			{
				GlobalNavigationManager.NavigateAction("/manageratedetailscheduleactionview", new List<KeyValuePair<string, object>>
				{
					new ("EditWindowMode", EnumEditWindowMode.Add),
					new ("RateDetail", detail),
					new ("Rate", SelectedRate)
				});
			}
		};
		return button;
	}
	private IconicButton CreateEditRateDetailScheduleButton()
	{
		var button = new IconicButton(new SymbolIcon(SymbolRegular.Edit24, 24, false))
		{
			ToolTip = MessagesRepository.Instance.Get("CommonEditButton")
		};

		button.SetBinding(IsEnabledProperty, new Binding(nameof(RatesPageModel.SelectedRateDetailScheduleItems)) { Source = _model, Converter = new CountEqualsOneConverter() });
		button.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage };

		button.Clicked += (_, _) =>
		{
			// Editing needs both a selected schedule and a selected detail; the view receives the
			// schedule id along with the detail and rate objects.
			if (_model.SelectedRateDetailScheduleItems?.OfType<UxRateDetailSchedule>().FirstOrDefault() is { } detailSchedule &&
				_model.SelectedRateDetailItems?.OfType<UxRateDetail>().FirstOrDefault() is { } uxRateDetail)
			{
				_lastManageType = LastManageType.RateDetailSchedule;
				GlobalNavigationManager.NavigateAction("/manageratedetailscheduleactionview", new List<KeyValuePair<string, object>>
				{
					new ("EditWindowMode", EnumEditWindowMode.Edit),
					new ("RateDetailScheduleId", detailSchedule.RateDetailScheduleId),
					new ("RateDetail", uxRateDetail),
					new ("Rate", SelectedRate)
				});
			}
		};
		return button;
	}
	private IconicButton CreateDeleteRateDetailScheduleButton()
	{
		var deleteButton = new SGDeleteButton(async () =>
		{
			if (_model.SelectedRateDetailScheduleItems?.Count > 0)
			{
				var deleteService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteRateDetailSchedulesService>();
				// All selected schedule ids are sent in one request. If a detail is still
				// selected, its schedules are then refetched and the grid refilled.
				var ids = _model.SelectedRateDetailScheduleItems.OfType<UxRateDetailSchedule>().Select(s => s.RateDetailScheduleId).ToList();
				var req = new UxCommonIdsRequest { Ids = ids };
				await deleteService.CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(req).ConfigureAwait(true);

				if (SelectedRateDetail != null)
				{
					var getRateDetailService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetRateDetailService>();
					var refreshReq = new UxCommonIdRequest { Id = SelectedRateDetail.RateDetailId };
					await UpdateRateDetailScheduleAsync(getRateDetailService, refreshReq).ConfigureAwait(true);
				}
			}

		})
		{ Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RatesManage }, ToolTip = MessagesRepository.Instance.Get("CommonDeleteButton") };

		deleteButton.SetBinding(IsEnabledProperty, new Binding(nameof(RatesPageModel.SelectedRateDetailScheduleItems)) { Source = _model, Converter = new CountGreaterThanZeroConverter() });
		return deleteButton;
	}
	#endregion Buttons

	#region Navigation
	public async void NavigatedBack()
	{
		// Dispatches on the view the user came back from. Rate reruns the search, RateDetail and
		// RateAction reload the selected rate, and RateDetailSchedule refetches the current
		// detail's schedules. None does nothing.
		switch (_lastManageType)
		{
			case LastManageType.Rate:
				await RefreshRatesAsync().ConfigureAwait(true);
				break;
			case LastManageType.RateDetail:
				if (SelectedRate != null)
				{
					OnSelectedRateChanged();
				}
				break;
			case LastManageType.RateDetailSchedule:
				if (SelectedRateDetail != null)
				{
					var getRateDetailService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetRateDetailService>();
					var refreshReq = new UxCommonIdRequest { Id = SelectedRateDetail.RateDetailId };
					await UpdateRateDetailScheduleAsync(getRateDetailService, refreshReq).ConfigureAwait(true);
				}
				break;
			case LastManageType.RateAction:
				// User may have added a new rate-action in another window, so reload the lifecycle actions.
				if (SelectedRate != null)
				{
					OnSelectedRateChanged();
				}
				break;
		}
		// Reset after every return, so each navigation triggers at most one reload.
		_lastManageType = LastManageType.None;
	}

	/// <summary>
	/// Remembers the selected id, reruns the last search and reselects the rate with that id if it
	/// is still in the results. When nothing was selected, it empties the detail, schedule and
	/// lifecycle grids. Button icons are then synced to the model's selection.
	/// </summary>
	private async Task RefreshRatesAsync()
	{
		var selectedId = SelectedRate?.RateId;
		await searchGridControlUxRate.SearchWithLastPatternInfo().ConfigureAwait(true);
		if (selectedId.HasValue)
		{
			var itemToSelect = searchGridControlUxRate.GetCurrentItems()?.FirstOrDefault(rate => rate.RateId == selectedId.Value);
			if (itemToSelect != null)
			{
				searchGridControlUxRate.SetSelection(itemToSelect);
			}
		}
		else
		{
			searchGridControlUxRateDetail.SetEmptyValue();
			searchGridControlUxRateDetailSchedule.SetEmptyValue();
			searchGridControlSellLifecycle.SetEmptyValue();
		}

		UpdateRateActionButtons();
	}

	public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
	public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
	public void InitNavigation()
	{
	}

	/// <summary>
	/// Always returns true, so leaving this page is never blocked.
	/// </summary>
	public bool NavigatingAway(string destinationRoute)
	{
		return true;
	}
	#endregion Navigation
}
