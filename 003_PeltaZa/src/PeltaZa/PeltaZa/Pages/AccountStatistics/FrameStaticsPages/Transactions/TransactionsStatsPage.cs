/*
 * Shows one account's transactions as a spreadsheet built from a CSV report fetched over gRPC.
 * LoadForAccount runs one fetch at a time. A call that arrives during a fetch is queued and bumps
 * a sequence counter so the in-flight reply is discarded, and the finally block then replays the
 * queued request. SetDateRange stores the filter and reloads the current account.
 */
using PeltaZa.BL.DTO.Accounts.Subscriptions;
using PeltaZa.BL.DTO.Accounts.Transactions;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.Controls.Spreadsheet;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Pages.AccountStatistics.FrameStaticsPages.Transactions;

/// <summary>
/// Tab «Transactions» en estadísticas del cliente: hoja Excel con CSV del servidor (gRPC).
/// </summary>
internal class TransactionsStatsPage : Page
{
	private readonly SpreadsheetExtended _spreadsheet;
	private int _currentAccountId;
	private DateTime? _fromDate;
	private DateTime? _toDate;
	private bool _isLoading;
	/// <summary>
	/// Holds a different account requested mid-load; the finally block gives it priority over a
	/// same-account reload.
	/// </summary>
	private int? _pendingAccountId;
	private bool _pendingSameAccountReload;
	/// <summary>Invalida respuestas gRPC cuando se solapan cargas.</summary>
	private long _loadSeq;

	public TransactionsStatsPage()
	{
		_spreadsheet = new SpreadsheetExtended
		{
			HorizontalAlignment = HorizontalAlignment.Stretch,
			VerticalAlignment = VerticalAlignment.Stretch,
			ContentFontSize = 12
		};

		Content = _spreadsheet;
	}

	/// <summary>Carga de nuevo las transacciones con el rango indicado.</summary>
	public void SetDateRange(DateTime? from, DateTime? to)
	{
		_fromDate = from;
		_toDate = to;
		if (_currentAccountId > 0)
			LoadForAccount(_currentAccountId);
	}

	public async void LoadForAccount(int accountId)
	{
		if (accountId <= 0)
		{
			_pendingAccountId = null;
			_pendingSameAccountReload = false;
			_currentAccountId = 0;
			_spreadsheet.Clear();
			return;
		}

		// Si ya hay una carga en curso, la siguiente queda pendiente hasta el finally
		// y la respuesta en curso se invalida.
		if (_isLoading)
		{
			if (_currentAccountId == accountId)
			{
				_pendingAccountId = null;
				_pendingSameAccountReload = true;
			}
			else
				_pendingAccountId = accountId;
			// Makes the running call's seq stale: for example, if it started with 3, this makes
			// _loadSeq 4, so its reply is ignored.
			_loadSeq++;
			return;
		}

		_isLoading = true;
		_currentAccountId = accountId;
		var seq = ++_loadSeq;
		try
		{
			var getService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetAccountTransactionsService>();
			var request = new UxAccountActivityRequest
			{
				AccountId = accountId,
				FromDate = _fromDate,
				ToDate = _toDate,
				IsCsvRequired = true,
				PageRequest = new UxPageRequest
				{
					Page = 1,
					PageSize = 1000
				}
			};

			// Resuming on the captured context keeps the spreadsheet and field updates on the UI
			// thread.
			UxAccountTransactionsResponse? result = await getService
				.CallApiHubAsync<UxAccountTransactionsResponse, UxAccountActivityRequest>(request).ConfigureAwait(true);

			if (seq != _loadSeq)
				return;

			var csv = result?.CsvReport;
			if (!string.IsNullOrWhiteSpace(csv))
			{
				// An unparseable CSV clears the sheet, so no earlier account's rows remain.
				if (!_spreadsheet.OpenCsv(csv))
					_spreadsheet.Clear();
			}
			else
				_spreadsheet.Clear();
		}
		catch
		{
			// Errors from a superseded request leave the sheet alone.
			if (seq == _loadSeq)
				_spreadsheet.Clear();
		}
		finally
		{
			// This must be reset before the replay below, or the recursive call would just queue
			// itself again.
			_isLoading = false;
			if (_pendingAccountId.HasValue)
			{
				var nextAccountId = _pendingAccountId.Value;
				_pendingAccountId = null;
				_pendingSameAccountReload = false;
				LoadForAccount(nextAccountId);
			}
			else if (_pendingSameAccountReload)
			{
				_pendingSameAccountReload = false;
				LoadForAccount(_currentAccountId);
			}
		}
	}
}
