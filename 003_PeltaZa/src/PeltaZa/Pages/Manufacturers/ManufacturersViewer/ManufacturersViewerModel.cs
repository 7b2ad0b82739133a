/*
 * Builds the manufacturer search that a SearchGridControl calls with its pattern, page index and
 * page size, and hands the sender's result back to the grid. When the grid's selection changes,
 * the picked manufacturer is stored and PropertyChanged is raised so bindings update. A delete
 * sends that manufacturer's id to the delete service and, when the reply holds a nonzero id, has
 * the grid repeat its last search from page 1. The owner has to assign _searchGridControl before a
 * delete completes.
 */
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls.SearchGridControl.View;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace PeltaZa.Pages.Manufacturers.ManufacturersViewer
{
	internal class ManufacturersViewerModel : INotifyPropertyChanged
	{
		public SearchGridControl<UxManufacturer>? _searchGridControl;

		private SearchGridControlPatternInfo? _currentSearchGridControlPattern;

		public UxManufacturer? SelectedManufacturer { get; set; }

		public async Task<object> Send(SearchGridControlPatternInfo searchGridControlPatternInfo)
		{
			_currentSearchGridControlPattern = searchGridControlPatternInfo;

			SearchRequestsSender normalSearchResultRequestsSender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();

			var uxSearchRequest = new UxSearchRequest()
			{
				IsLiteSearch = false,
				Type = EnumSearchType.Manufacturers,
				SearchCriteria = new()
				{
					Filter = new()
					{
						Filters = new List<UxFilter>(1) {
							new UxFieldFilter
							{
								// The typed text is matched against the manufacturer name with
								// Like, and results come back ordered by name ascending.
								Field = EnumField.ManufacturerName,
								Operator = EnumOperator.Like,
								Values = [searchGridControlPatternInfo.SearchPattern]
							}
						}
					},
					Page = new()
					{
						Page = searchGridControlPatternInfo.PageIndex,
						PageSize = searchGridControlPatternInfo.PageSize
					},
					FieldSortOrder = new List<UxFieldSortOrder>()
					{
						new()
						{
							Field = EnumField.ManufacturerName,
							SortDirection = EnumSortDirection.Asc
						}
					}
				}
			};

			return await normalSearchResultRequestsSender.SendSearchRequest<UxManufacturer>(uxSearchRequest).ConfigureAwait(true);
		}

		public void SearchGridControl_SelectedItemChanged(object sender, object e)
		{
			// Anything that is not a UxManufacturer, including null, clears the selection.
			SelectedManufacturer = e as UxManufacturer;
			PropertyChanged!(this, new(nameof(SelectedManufacturer)));
		}

		/// <summary>
		/// It starts with an empty handler, so the null-forgiving raise above never finds it null.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged = new((_, _) => { });

		public async void DeleteSelectedManufacturer()
		{
			// With nothing selected, the request carries -1 as the id.
			UxCommonManageResponse? itemDeleteResponse = await ServiceProviderSingleton.Instance.ServiceProvider
				.GetRequiredService<DeleteManufacturerService>()
				.CallApiHubAsync<UxCommonManageResponse, UxCommonIdsRequest>(new()
				{
					Ids = new List<int>(1) { SelectedManufacturer?.ManufacturerId ?? -1 }
				}).ConfigureAwait(true);

			// A missing reply, an empty id list or a zero first id all count as not deleted, and
			// the grid is left as it is.
			if ((itemDeleteResponse?.Ids?.FirstOrDefault() ?? 0) != 0)
			{
				_searchGridControl!.SearchWithLastPatternInfo(1);
			}
		}
	}
}
