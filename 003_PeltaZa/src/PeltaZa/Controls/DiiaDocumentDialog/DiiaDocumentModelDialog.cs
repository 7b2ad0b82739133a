/*
 * Shows a small modal window that takes a barcode typed or scanned into a text box, sends it once
 * to a Diia service, and then polls that service every five seconds until the document is
 * uploaded, fails, or the window is closed. Once the trimmed text reaches 13 characters, the
 * TextChanged handler calls ConfirmAndSendAsync, which makes the first call, stores the request id
 * and barcode, and then awaits StartTrackLoopAsync. Two flags are shared between the handlers:
 * _isSending drops new input while a send or poll is running, and _isCancelledByUser stops the
 * polling and skips restoring the input. On upload the loop stores the track response and closes
 * with DialogResult true; the static controller then copies the request id onto that response and
 * returns it.
 */
using MELNOTIX.Libs.Common;
using PeltaZa.BL.DTO.Diia;
using PeltaZa.BL.Grpc.Diia;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.Common;
using PeltaZa.Handlers.Alerts.InfoMessages;
using BRIRAREN.Libs.Protos.Diia;
using Microsoft.Extensions.DependencyInjection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Wpf.Ui.Controls;
using DiiaService = PeltaZa.BL.Grpc.Diia.DiiaService;

namespace PeltaZa.Controls.DiiaDocumentDialog;


/// <summary>
/// Диалог ввода данных для диии
/// </summary>
internal class DiiaDocumentModelDialog
    : FluentWindow
{
    readonly Grid _mainGrid;

    readonly Wpf.Ui.Controls.TextBox _barcodeTextBox;
    /// <summary>
    /// Holds both the input stack panel and the loader in one grid cell; ShowLoader and HideLoader
    /// switch which of them is visible.
    /// </summary>
    readonly Grid _contentPanel;
    readonly ProgressRing _loader;

    // Защита от повторного открытия
    private bool _isSending = false;

    // Явная отмена пользователем — исключает “успех” по финальному статусу
    private bool _isCancelledByUser = false;

    /// <summary>Diia barCode</summary>
    public string DiiaBarCode { get; private set; }

    /// <summary>Encrypted file name returned from GRPC after sending to diia</summary>
    public string EncryptedFileName { get; private set; }

    /// <summary>Encode Data</summary>
    public string EncodeData { get; private set; }

    /// <summary>Последний успешный ответ от трека (если нужен вызывающему коду)</summary>
    public UxDiiaTrackDocumentResponse LastTrackResponse { get; private set; }

    /// <summary>Идентификатор запроса Diia — Нужен для дальнейшей регистрации документа в Diia</summary>
    public string DiiaRequestId { get; private set; }

    public DiiaDocumentModelDialog()
    {
        // Falls back to the literal text when the repository returns null for the key, and does
        // the same for the label below.
        Title = MessagesRepository.Instance.Get("DiiaDialog_Title") ?? "Diia Document";
        Width = 380;
        Height = 185;
        MinWidth = 360;
        MinHeight = 185;

        WindowStartupLocation = WindowStartupLocation.CenterScreen;
        ResizeMode = ResizeMode.NoResize;
        Topmost = true;

        // КРИТИЧНО: форма должна быть фокусируемой и видимой для клавиатуры
        Focusable = true;
        // НЕ выставляем ShowInTaskbar = false — это ломает клавиатурный фокус на некоторых конфигурациях Windows

        _mainGrid = new Grid();
        // Row 0 is a fixed 30-pixel strip for the title bar, and row 1 takes the rest of the
        // height for the content panel.
        _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
        _mainGrid.RowDefinitions.Add(new RowDefinition());

        ExtendedTitleBar titleBar = new ExtendedTitleBar();
        titleBar.CloseClicked += (_, _) =>
        {
            // Set before Cancel so that a running track loop breaks at its next check and its
            // finally block leaves the UI alone.
            _isCancelledByUser = true;
            Cancel();
        };

        _mainGrid.Children.Add(titleBar);
        Grid.SetRow(titleBar, 0);

        Grid contentPanel = new Grid
        {
            Margin = new Thickness(12, 10, 12, 10),
            VerticalAlignment = VerticalAlignment.Stretch,
            HorizontalAlignment = HorizontalAlignment.Stretch
        };

        _contentPanel = contentPanel;

        StackPanel stackPanel = new StackPanel
        {
            Orientation = Orientation.Vertical,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Margin = new Thickness(0)
        };

        stackPanel.Children.Add(new Wpf.Ui.Controls.TextBlock
        {
            Text = MessagesRepository.Instance.Get("DiiaDialog_BarcodeLabel") ?? "Diia barcode:",
            Margin = new Thickness(0, 0, 0, 6),
            HorizontalAlignment = HorizontalAlignment.Left
        });

        _barcodeTextBox = new Wpf.Ui.Controls.TextBox
        {
            Height = 40,
            Margin = new Thickness(0, 0, 0, 0),
            VerticalAlignment = VerticalAlignment.Center
        };

        // Когда barcode полный, сразу отправляем и запускаем loop
        _barcodeTextBox.TextChanged += async (_, __) =>
        {
            try
            {
                // Drops every text change made while a send or poll is active, including
                // characters that keep arriving after the send has started.
                if (_isSending) return;

                string t = _barcodeTextBox.Text ?? string.Empty;
                t = t.Trim();

                // Counts the trimmed text: "  1234567890123 " trims to 13 characters and triggers
                // a send, while 12 characters wait for more input. The value sent is whatever the
                // box holds when the trimmed length first reaches 13.
                if (t.Length >= 13)
                {
                    // The empty catch keeps exceptions from this async lambda from reaching the
                    // dispatcher.
                    await ConfirmAndSendAsync();
                }
            }
            catch { }
        };

        stackPanel.Children.Add(_barcodeTextBox);
        _contentPanel.Children.Add(stackPanel);

        // Shares the cell with the stack panel and starts collapsed, so only the input shows until
        // a send begins.
        _loader = new ProgressRing
        {
            IsIndeterminate = true,
            Visibility = Visibility.Collapsed,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Width = 40,
            Height = 40
        };
        _contentPanel.Children.Add(_loader);

        _mainGrid.Children.Add(_contentPanel);
        Grid.SetRow(_contentPanel, 1);

        Content = _mainGrid;

        // Любое закрытие окна останавливает опрос статуса
        Closed += (_, __) => _isCancelledByUser = true;

        // Автофокус при первом Loaded — используем Activate + BeginInvoke с приоритетом Background
        Loaded += (_, __) =>
        {
            try
            {
                // Активируем окно по возможности (некоторые Windows не дают фокус клавиатуре без Activate)
                Activate();
                Focus();

                // Перезакидываем фокус клавиатуры на окно явно
                System.Windows.Input.Keyboard.Focus(this);

                // Queued at Background priority so it runs after the higher-priority dispatcher
                // work, including layout, that follows the activation above.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        _barcodeTextBox.Focus();

                        _barcodeTextBox.SelectAll();

                        // повторно ставим фокус клавиатурный на поле
                        System.Windows.Input.Keyboard.Focus(_barcodeTextBox);
                    }
                    catch { }
                }), DispatcherPriority.Background);
            }
            catch { }
        };
    }

    /// <summary>
    /// Collapses every child of the content panel except the loader, so the ring alone fills the
    /// shared cell. Exceptions are swallowed.
    /// </summary>
    private void ShowLoader()
    {
        try
        {
            foreach (UIElement child in _contentPanel.Children)
            {
                if (child != _loader)
                    child.Visibility = Visibility.Collapsed;
            }

            _loader.Visibility = Visibility.Visible;
        }
        catch { }
    }

    /// <summary>
    /// Makes every child other than the loader visible again, whatever its visibility was before
    /// ShowLoader ran.
    /// </summary>
    private void HideLoader()
    {
        try
        {
            foreach (UIElement child in _contentPanel.Children)
            {
                if (child != _loader)
                    child.Visibility = Visibility.Visible;
            }

            _loader.Visibility = Visibility.Collapsed;
        }
        catch { }
    }

    private async Task ConfirmAndSendAsync()
    {
        // Reads the box again rather than reusing the handler's value. Null text becomes null
        // here, and the check below rejects it.
        string barcode = _barcodeTextBox.Text?.Trim();
        if (string.IsNullOrWhiteSpace(barcode))
            return;

        // Set before the first await so that text changes raised during the network call are
        // ignored by the handler.
        _isSending = true;

        // при новом вводе сбрасываем отмену
        _isCancelledByUser = false;

        try
        {
            // Показать лоадер и заблокировать ввод, чтобы не было параллельных отправок
            try { _barcodeTextBox.IsEnabled = false; } catch { }
            ShowLoader();

            // Resolved from the global service provider on each send.
            var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DiiaService>();
            UxDiiaRequestDocument req = new UxDiiaRequestDocument { DiiaBarCode = barcode };

            // Обязательно await — чтобы метод не завершался синхронно до прихода ответа
            UxDiiaDocumentResponse initResp = await svc.CallApiHubAsync<UxDiiaDocumentResponse, UxDiiaRequestDocument>(req).ConfigureAwait(true);

            // A null response, or one with any entry in Errors, counts as a failure. The box is
            // cleared, re-enabled and refocused, and _isSending is reset so that the next
            // 13-character input tries again.
            if (initResp == null || (initResp.Errors != null && initResp.Errors.Count > 0))
            {
                InfoMessagesManager.AddError("DiiaDialog_Init_Failed.Title", "DiiaDialog_Init_Failed.Text");

                try
                {
                    _barcodeTextBox.Text = string.Empty;
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            _barcodeTextBox.Focus();
                            _barcodeTextBox.SelectAll();
                            System.Windows.Input.Keyboard.Focus(_barcodeTextBox);
                        }
                        catch { }
                    }), DispatcherPriority.Background);
                }
                catch { }

                HideLoader();
                try { _barcodeTextBox.IsEnabled = true; } catch { }
                _isSending = false;
                return;
            }

            // Stored before polling so the controller can still read DiiaRequestId after the
            // window has closed.
            DiiaRequestId = initResp.DiiaRequestId;
            DiiaBarCode = barcode;

            // Awaiting the loop keeps _isSending true for the whole polling period; the loop's
            // finally block resets it.
            await StartTrackLoopAsync(initResp);
        }
        catch
        {
            // Also catches exceptions that propagate out of the polling loop, so such a failure is
            // reported with the init-failed message.
            InfoMessagesManager.AddError("DiiaDialog_Init_Failed.Title", "DiiaDialog_Init_Failed.Text");

            HideLoader();

            try
            {
                _barcodeTextBox.IsEnabled = true;
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        _barcodeTextBox.Focus();
                        _barcodeTextBox.SelectAll();
                        System.Windows.Input.Keyboard.Focus(_barcodeTextBox);
                    }
                    catch { }
                }), DispatcherPriority.Background);
            }
            catch { }

            _isSending = false;
        }
    }

    /// <summary>
    /// Каждые 5 секунд запрашиваем статус документа
    /// При статусе успеха - завершаем и отдаем статус(Uploaded)
    /// При статусе ошибки - завершаем и показываем ошибку
    /// </summary>
    private async Task StartTrackLoopAsync(UxDiiaDocumentResponse initResp)
    {
        // Each pass sends one track request built from the Id and DiiaRequestId of the first
        // response. The loop ends only by break, return or exception.
        try
        {
            var sp = ServiceProviderSingleton.Instance.ServiceProvider;
            var svc = sp.GetRequiredService<DiiaService>();

            while (true)
            {
                // Checked at the top of each pass, so a close during the delay or during a pending
                // call takes effect on the next pass. A call that is already in flight still
                // completes.
                if (_isCancelledByUser)
                    break;

                UxDiiaTrackDocumentRequest trackReq = new UxDiiaTrackDocumentRequest
                {
                    Id = initResp.Id,
                    DiiaRequestId = initResp.DiiaRequestId
                };

                UxDiiaTrackDocumentResponse trackResp = await svc.CallApiHubAsync<UxDiiaTrackDocumentResponse, UxDiiaTrackDocumentRequest>(trackReq).ConfigureAwait(true);

                // A missing response or any error entry ends the loop. The box is cleared and
                // refocused, and the finally block re-enables it.
                if (trackResp == null || (trackResp.Errors != null && trackResp.Errors.Count > 0))
                {
                    InfoMessagesManager.AddError("DiiaDialog_Track_Failed.Title", "DiiaDialog_Track_Failed.Text");

                    // При ошибке трека - очистить поле и вернуть фокус
                    try
                    {
                        _barcodeTextBox.Text = string.Empty;
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                _barcodeTextBox.Focus();
                                _barcodeTextBox.SelectAll();
                                System.Windows.Input.Keyboard.Focus(_barcodeTextBox);
                            }
                            catch { }
                        }), DispatcherPriority.Background);
                    }
                    catch { }

                    return;
                }

                // A failed status picks a specific message key through ResolveFailureMessageKey,
                // then the input is reset the same way as for a call error.
                if (trackResp.IsFailed)
                {
                    string failMsg = ResolveFailureMessageKey(trackResp.Status);
                    InfoMessagesManager.AddError("DiiaDialog_Track_Failed.Title", failMsg);

                    try
                    {
                        _barcodeTextBox.Text = string.Empty;
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                _barcodeTextBox.Focus();
                                _barcodeTextBox.SelectAll();
                                System.Windows.Input.Keyboard.Focus(_barcodeTextBox);
                            }
                            catch { }
                        }), DispatcherPriority.Background);
                    }
                    catch { }

                    return;
                }

                if (trackResp.IsUploaded)
                {
                    // Checked again because the window may have been closed while this request was
                    // pending; in that case success is not reported.
                    if (_isCancelledByUser)
                        break;

                    LastTrackResponse = trackResp;

                    InfoMessagesManager.AddCompleted(
                        "DiiaDialog_Track_Success.Title",
                        "DiiaDialog_Track_Success.Text");
                    // ShowDialog then returns true, which is the only result the controller
                    // accepts. Close raises Closed, which sets _isCancelledByUser, so the finally
                    // block skips restoring the UI.
                    DialogResult = true;
                    Close();
                    return;
                }

                // Waits 5000 ms between polls. ConfigureAwait(true) resumes on the UI thread, so
                // the control accesses that follow run on the dispatcher.
                await Task.Delay(5000).ConfigureAwait(true);
            }
        }
        finally
        {
            // Runs on every exit from the loop, whether by return, break or exception.
            _isSending = false;

            // Спрятать лоадер и вернуть поле ввода баркода
            if (!_isCancelledByUser)
            {
                // Reached only when the window is still open, that is after a track error or a
                // failed status.
                HideLoader();

                try
                {
                    _barcodeTextBox.IsEnabled = true;

                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            _barcodeTextBox.Focus();
                            _barcodeTextBox.SelectAll();
                            System.Windows.Input.Keyboard.Focus(_barcodeTextBox);
                        }
                        catch {}
                    }), DispatcherPriority.Background);
                }
                catch { }
            }
        }
    }

    /// <summary>
    /// Three statuses map to their own message keys. Any other status reported as failed falls back
    /// to the generic track-failed text, which is also the key used for call errors.
    /// </summary>
    private static string ResolveFailureMessageKey(EnumDiiaShareStatus status)
    {
        return status switch
        {
            EnumDiiaShareStatus.DecryptFailed => "DiiaDialog_Track_DecryptFailed.Text",
            EnumDiiaShareStatus.UnsupportedDocument => "DiiaDialog_Track_UnsupportedDocument.Text",
            EnumDiiaShareStatus.Expired => "DiiaDialog_Track_Expired.Text",
            _ => "DiiaDialog_Track_Failed.Text",
        };
    }

    /// <summary>
    /// Clears the barcode and the output strings before closing with false. The controller ignores
    /// the dialog's data whenever the result is not true.
    /// </summary>
    private void Cancel()
    {
        DiiaBarCode = null;
        EncryptedFileName = null;
        EncodeData = null;
        DialogResult = false;
        Close();
    }
}

/// <summary>
/// Отктрывает диалог
/// </summary>
internal static class DiiaDocumentModelDialogController
{
    /// <summary>
    /// Открыть диалог и отправить запрос на сервер.
    /// Возвращает полный UxDiiaTrackDocumentResponse если успешно, иначе null.
    /// </summary>
    public static UxDiiaTrackDocumentResponse ShowAndSendInit()
    {
        try
        {
            DiiaDocumentModelDialog dlg = new DiiaDocumentModelDialog();

            // Blocks until the window closes; the result comes from DialogResult set by Cancel or
            // by the upload path.
            bool? result = dlg.ShowDialog();

            // False comes from Cancel and null from other closes; both fall through to return
            // null.
            if (result == true)
            {
                // Set only on the upload path, just before DialogResult becomes true.
                var track = dlg.LastTrackResponse;
                if (track != null)
                {
                    // привязываем id запроса
                    track.DiiaRequestId = dlg.DiiaRequestId;
                }

                return track;
            }
        }
        catch { }

        // Returned after cancel, after any close without an upload, or after an exception while
        // building or showing the window.
        return null;
    }
}
