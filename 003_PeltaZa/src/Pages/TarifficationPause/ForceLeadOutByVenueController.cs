/*
 * Runs an operator flow that forces guests with time-based visits out of one chosen venue. It
 * loads venues with a search request, lets the operator pick one in a dialog, and asks for
 * confirmation. It then sends a lead-out request for that venue and reports the processed and
 * failed counts. Each step stops the whole flow early on a failed load, a cancellation or an error
 * response.
 */
using PeltaZa.BL.DTO.Admission.TarifficationPause;
using PeltaZa.BL.DTO.Admission.Venues;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.Admission.TarifficationPause;
using PeltaZa.BL.Repository;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Handlers.Alerts;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using Wpf.Ui.Controls;
using WpfMessageBox = Wpf.Ui.Controls.MessageBox;

namespace PeltaZa.Pages.TarifficationPause
{
	/// <summary>
	/// Operator action: leads out, by venue, every guest with a time-based visit.
	/// Rents stay with the guests.
	/// </summary>
	internal static class ForceLeadOutByVenueController
	{
		/// <summary>
		/// Page size of the single venue search page, so only the first 500 venues by name can be
		/// offered in the picker.
		/// </summary>
		private const int MaxVenues = 500;

		public static async Task RunAsync()
		{
			var venues = await LoadVenuesAsync();
			// A null list means the search produced no response, and the flow ends without showing
			// any message.
			if (venues is null)
			{
				return;
			}

			// An empty but non-null list is the only case that shows the "no venues" message.
			if (venues.Count == 0)
			{
				await AlertsManager.ShowMessageBox(
					TpMessages.Get("ForceLeadOut_DialogTitle", "Force lead out by venue"),
					TpMessages.Get("ForceLeadOut_NoVenues", "No venues found."));
				return;
			}

			var venue = await AskVenueAsync(venues);
			if (venue is null)
			{
				return; // Cancelled
			}

			var confirmation = await AlertsManager.ShowMessageBox(
				TpMessages.Get("ForceLeadOut_ConfirmTitle", "Lead guests out?"),
				TpMessages.Format("ForceLeadOut_ConfirmText",
					"All guests with time-based visits will be led out of the venue \"{0}\" right now. Rents stay with guests. Continue?",
					venue.Name));
			// Only the Secondary button counts as confirmation; any other result, including
			// closing the dialog, aborts without sending anything.
			if (confirmation != MessageBoxResult.Secondary)
			{
				return;
			}

			var sender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ForceLeadOutByVenueService>();
			var response = await sender.CallApiHubAsync<UxForceLeadOutByVenueResponse, UxForceLeadOutByVenueRequest>(
				new UxForceLeadOutByVenueRequest { VenueId = venue.VenueId });
			// A missing response or one carrying any error ends the flow before the result dialog
			// is shown.
			if (response is null || response.Errors.Count > 0)
			{
				return;
			}

			var summary = TpMessages.Format("ForceLeadOut_ResultText",
				"Guests led out of the venue \"{0}\": {1}.", venue.Name, response.ProcessedCount);

			// The failure line is added only when FailedCount is above zero, so 12 processed and 0
			// failed gives a one-line summary.
			if (response.FailedCount > 0)
			{
				summary += Environment.NewLine +
					TpMessages.Format("ForceLeadOut_ResultFailed", "Could not be led out: {0}.", response.FailedCount);
			}

			var resultMessageBox = new WpfMessageBox
			{
				Title = TpMessages.Get("ForceLeadOut_ResultTitle", "Guests led out"),
				Content = summary,
				CloseButtonText = MessagesRepository.Instance.Get("CommonOkButton")
			};

			await resultMessageBox.ShowDialogAsync();
		}

		private static async Task<List<UxVenue>> LoadVenuesAsync()
		{
			var sender = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SearchRequestsSender>();
			var request = new UxSearchRequest
			{
				IsLiteSearch = false,
				Type = EnumSearchType.Venues,
				SearchCriteria = new UxSearchCriteria
				{
					Filter = new UxFilterGroup
					{
						Filters =
						[
							new UxFieldFilter
							{
								// The only filter is a Like on the venue name with an empty value,
								// combined with page 1 of MaxVenues items sorted by name
								// ascending.
								Field = EnumField.VenueName,
								Operator = EnumOperator.Like,
								Values = [string.Empty]
							}
						]
					},
					Page = new UxPageRequest
					{
						Page = 1,
						PageSize = MaxVenues
					},
					FieldSortOrder =
					[
						new UxFieldSortOrder { Field = EnumField.VenueName, SortDirection = EnumSortDirection.Asc }
					]
				}
			};

			var response = await sender.SendSearchRequest<UxVenue>(request);

			// A null response turns into a null list, which RunAsync treats as a failed load
			// rather than as "no venues".
			return response?.Items;
		}

		private static async Task<UxVenue> AskVenueAsync(List<UxVenue> venues)
		{
			var combo = new ComboBox
			{
				MinWidth = 380,
				ItemsSource = venues,
				DisplayMemberPath = nameof(UxVenue.Name)
			};

			var content = new StackPanel();
			content.Children.Add(new System.Windows.Controls.TextBlock
			{
				Text = TpMessages.Get("ForceLeadOut_VenuePrompt", "Select the venue to lead all time-based guests out of:"),
				Margin = new System.Windows.Thickness(0, 0, 0, 8),
				TextWrapping = System.Windows.TextWrapping.Wrap
			});
			content.Children.Add(combo);

			var dialog = new WpfMessageBox
			{
				Title = TpMessages.Get("ForceLeadOut_DialogTitle", "Force lead out by venue"),
				Content = content,
				PrimaryButtonText = MessagesRepository.Instance.Get("CommonOkButton"),
				CloseButtonText = MessagesRepository.Instance.Get("CommonCancelButton"),
				IsPrimaryButtonEnabled = false
			};

			// OK stays disabled until a UxVenue is selected, so a Primary result always comes with
			// a venue.
			combo.SelectionChanged += (_, _) => dialog.IsPrimaryButtonEnabled = combo.SelectedItem is UxVenue;

			var result = await dialog.ShowDialogAsync();

			// Cancel or close returns null, which the caller treats as cancellation.
			return result == MessageBoxResult.Primary ? combo.SelectedItem as UxVenue : null;
		}
	}
}
