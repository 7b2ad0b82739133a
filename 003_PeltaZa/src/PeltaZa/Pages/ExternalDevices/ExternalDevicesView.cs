/*
 * Builds, entirely in code, a settings page for a serial card reader, a serial POS terminal, a
 * receipt printer and a document camera, and stores the choices through DeviceSettingsManager. The
 * constructor copies stored settings and detected devices into an ExternalDevicesModel, makes it
 * the DataContext, and binds a grid of combo boxes, text boxes and buttons to it. Button and
 * selection handlers read the model, validate it, persist new settings objects and report outcomes
 * through InfoMessagesManager. Both serial tests use IsPortConflict to refuse a port the other
 * device's field already names. The card reader test takes over the static CardReader listener for
 * a modal dialog and restarts it afterwards.
 */
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.Common.LocalSettings;
using PeltaZa.BL.Utils;
using PeltaZa.BL.Utils.CardReaderUtils;
using PeltaZa.Controls.CardReader;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Navigation.NavigationManagement;
using OpenCvSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Resources;
using BL = PeltaZa.BL;

namespace PeltaZa.Pages.ExternalDevices
{
    internal class ExternalDevicesView : Page, INavigationPage
    {
        /// <summary>
        /// Only the POS test-and-save flow writes to this logger; the other handlers report only
        /// through InfoMessagesManager.
        /// </summary>
        private static readonly Logger _logger = new Logger(typeof(ExternalDevicesView));

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        /// <summary>
        /// One camera found by EnumerateCameras. Index is the probe index that is later saved as
        /// the device index, and ToString returns DisplayName so the entry reads well wherever it
        /// is shown as text.
        /// </summary>
        internal class CameraInfo
        {
            public int Index { get; set; }
            public string DisplayName { get; set; } = string.Empty;
            public override string ToString() => DisplayName;
        }

        /// <summary>
        /// Plain binding source with no change notification. Its lists and selections must be
        /// filled before the constructor attaches the controls, because later assignments to these
        /// properties would not reach the UI.
        /// </summary>
        internal class ExternalDevicesModel
        {
            /// <summary>
            /// The port list is read once, when the model is created. A port that appears later
            /// shows up only on a new instance of the page.
            /// </summary>
            public List<string> Ports { get; set; } = [.. SerialPort.GetPortNames()];

            /// <summary>
            /// Baud rates are kept as text because they bind to text boxes. They are parsed only
            /// when the settings are saved or tested.
            /// </summary>
            public ExternalDeviceSettings CardReader { get; set; } = new("Card Reader", "", "115200");
            public ExternalDeviceSettings PosTerminal { get; set; } = new("POS terminal", "", "115200");

            /// <summary>
            /// The constructor replaces this list with the probe result, or with an empty list if
            /// probing throws.
            /// </summary>
            public List<CameraInfo> Cameras { get; set; } = [];

            /// <summary>
            /// Each pair holds a display text in Key and a printer path in Value. The combo shows
            /// Key, and only Value is compared and saved.
            /// </summary>
            public List<KeyValuePair<string, string>> Printers { get; set; } = [];
            /// <summary>
            /// This is nullable, so "nothing selected" is distinct from a default pair.
            /// </summary>
            public KeyValuePair<string, string>? SelectedPrinter { get; set; }

            public BL.Enums.PrinterPageSize SelectedPrinterPageSize { get; set; } = BL.Enums.PrinterPageSize.Pos58;

            public CameraInfo SelectedCamera { get; set; }
        }

        /// <summary>
        /// The single model instance shared by every binding and handler on the page.
        /// </summary>
        private readonly ExternalDevicesModel _model = new();

        public ExternalDevicesView()
        {
            // The DataContext is set first. The controls built below inherit it when they join
            // mainGrid, so their bindings resolve against this model.
            DataContext = _model;

            // Stored settings override the model defaults only when an entry exists. A missing
            // entry leaves the port empty and the text at the model default.
            var posSettings = DeviceSettingsManager.PosTerminal;
            if (posSettings != null)
            {
                _model.PosTerminal.ComName = posSettings.ComName ?? string.Empty;
                // A stored rate of zero or less counts as unset. The rate is formatted with the
                // invariant culture so the text parses back with int.TryParse regardless of
                // locale.
                _model.PosTerminal.BaudRate = posSettings.BaudRate > 0 ? posSettings.BaudRate.ToString(System.Globalization.CultureInfo.InvariantCulture) : "115200";
            }

            var crSettings = DeviceSettingsManager.CardReader;
            if (crSettings != null)
            {
                _model.CardReader.ComName = crSettings.ComName ?? string.Empty;
                // For the card reader, a stored entry with a non-positive rate shows 2400. With no
                // stored entry at all, the text keeps the model default of 115200.
                _model.CardReader.BaudRate = crSettings.BaudRate > 0 ? crSettings.BaudRate.ToString(System.Globalization.CultureInfo.InvariantCulture) : "2400";
                _model.CardReader.CardReaderTarget = crSettings.CardReaderTarget;
            }

            // Camera probing opens real devices and can throw. A failure leaves an empty camera
            // list instead of breaking page construction.
            try
            {
                _model.Cameras = EnumerateCameras();
                var savedCam = DeviceSettingsManager.DocsCamera;
                if (savedCam != null && savedCam.DeviceIndex >= 0)
                {
                    // The saved camera is matched by index only. If no probed camera has that
                    // index, FirstOrDefault yields null and nothing is preselected.
                    _model.SelectedCamera = _model.Cameras.FirstOrDefault(c => c.Index == savedCam.DeviceIndex);
                }
            }
            catch
            {
                _model.Cameras = [];
            }

            try
            {
                // Printer discovery is also guarded. On any exception the list is empty and no
                // printer is preselected, but the page size already read is kept.
                _model.Printers = [.. BL.Utils.XpsPrinterController.GetAvailablePrinterPaths()];
                var savedPrinterSettings = DeviceSettingsManager.XpsPrinter;
                var savedPath = savedPrinterSettings?.PrinterPath;
                // A missing settings object or a null page size falls back to Pos58.
                _model.SelectedPrinterPageSize = savedPrinterSettings?.PageSize ?? BL.Enums.PrinterPageSize.Pos58;
                if (!string.IsNullOrWhiteSpace(savedPath))
                {
                    // The saved path is compared case-insensitively with each Value, so
                    // "\\SRV\Receipt" matches "\\srv\receipt".
                    var match = _model.Printers.FirstOrDefault(kv => string.Equals(kv.Value, savedPath, StringComparison.OrdinalIgnoreCase));
                    // FirstOrDefault on a struct sequence returns a pair with null Key and null
                    // Value when nothing matches. Comparing against default(KeyValuePair) is how a
                    // miss is detected, so the selection stays null.
                    if (!match.Equals(default(KeyValuePair<string, string>)))
                    {
                        _model.SelectedPrinter = match;
                    }
                }
            }
            catch
            {
                _model.Printers = [];
            }

            // The device rows are 0, 2, 4 and 6, and rows 1, 3 and 5 are fixed 12-pixel spacers.
            // Column 0 holds labels, 1 holds the port, printer and camera pickers, 2 holds the
            // baud and page-size fields, 3 holds the card reader target, and 4 and 5 hold buttons.
            var mainGrid = new Grid { Margin = new Thickness(16) };

            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(12) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(12) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(12) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(260) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(160) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(250) });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var margin = 20.0;
            var lblCardReader = new TextBlock
            {
                Text = BL.Repository.MessagesRepository.Instance.Get("ExternalDevices_CardReaderLabel"),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, margin, 0)
            };
            Grid.SetRow(lblCardReader, 0); Grid.SetColumn(lblCardReader, 0);
            mainGrid.Children.Add(lblCardReader);

            var cardReaderPort = new ComboBox
            {
                Margin = new Thickness(0, 0, margin, 0),
                Height = 40
            };
            cardReaderPort.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding(nameof(_model.Ports)));
            // The dotted path makes the selection write straight into the card reader's ComName on
            // the model. Both tests and SaveCardReaderSettings read it from there.
            cardReaderPort.SetBinding(Selector.SelectedItemProperty, new System.Windows.Data.Binding(nameof(_model.CardReader) + "." + nameof(_model.CardReader.ComName)) { Mode = System.Windows.Data.BindingMode.TwoWay });
            Grid.SetRow(cardReaderPort, 0); Grid.SetColumn(cardReaderPort, 1);
            mainGrid.Children.Add(cardReaderPort);

            var cardReaderBaud = new Wpf.Ui.Controls.TextBox
            {
                Margin = new Thickness(0, 0, margin, 0),
                Height = 40,
                VerticalContentAlignment = VerticalAlignment.Center
            };
            // The typed text goes into BaudRate unchecked. Invalid or non-positive values are
            // replaced only when the text is parsed later (2400 for the card reader, 115200 for
            // the POS terminal).
            cardReaderBaud.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(nameof(_model.CardReader) + "." + nameof(_model.CardReader.BaudRate)) { Mode = System.Windows.Data.BindingMode.TwoWay });
            Grid.SetRow(cardReaderBaud, 0); Grid.SetColumn(cardReaderBaud, 2);
            mainGrid.Children.Add(cardReaderBaud);

            var cardReaderTarget = new ComboBox
            {
                Margin = new Thickness(0, 0, margin, 0),
                Height = 40,
                MinWidth = 185,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                ItemsSource = Enum.GetValues(typeof(EnumCardReaderTarget))
            };
            // The items are the boxed enum values, so SelectedItem can be bound directly to the
            // enum-typed CardReaderTarget.
            cardReaderTarget.SetBinding(Selector.SelectedItemProperty, new System.Windows.Data.Binding(nameof(_model.CardReader) + "." + nameof(_model.CardReader.CardReaderTarget)) { Mode = System.Windows.Data.BindingMode.TwoWay });
            // Changing the target persists all card reader fields at once, including any port and
            // baud changes not yet saved.
            cardReaderTarget.SelectionChanged += (_, __) => SaveCardReaderSettings();
            Grid.SetRow(cardReaderTarget, 0); Grid.SetColumn(cardReaderTarget, 3);
            mainGrid.Children.Add(cardReaderTarget);

            var cardReaderTestBtn = new Wpf.Ui.Controls.Button
            {
                Content = BL.Repository.MessagesRepository.Instance.Get("ExternalDevices_TestButton"),
                Height = 40
            };
            // The settings are saved before the test starts, so the chosen port, rate and target
            // are stored whatever the test outcome.
            cardReaderTestBtn.Click += (_, __) =>
            {
                SaveCardReaderSettings();
                ShowCardReaderTest();
            };
            Grid.SetRow(cardReaderTestBtn, 0); Grid.SetColumn(cardReaderTestBtn, 4);
            mainGrid.Children.Add(cardReaderTestBtn);

            var lblPos = new TextBlock
            {
                Text = BL.Repository.MessagesRepository.Instance.Get("ExternalDevices_PosLabel"),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, margin, 0)
            };
            Grid.SetRow(lblPos, 2); Grid.SetColumn(lblPos, 0);
            mainGrid.Children.Add(lblPos);

            var posPort = new ComboBox
            {
                Margin = new Thickness(0, 0, margin, 0),
                Height = 40
            };
            // Both port pickers share the same Ports list, so nothing in the list itself stops the
            // same port being picked twice. IsPortConflict checks for this at test time.
            posPort.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding(nameof(_model.Ports)));
            posPort.SetBinding(Selector.SelectedItemProperty, new System.Windows.Data.Binding(nameof(_model.PosTerminal) + "." + nameof(_model.PosTerminal.ComName)) { Mode = System.Windows.Data.BindingMode.TwoWay });
            Grid.SetRow(posPort, 2); Grid.SetColumn(posPort, 1);
            mainGrid.Children.Add(posPort);

            var posBaud = new Wpf.Ui.Controls.TextBox
            {
                Margin = new Thickness(0, 0, margin, 0),
                Height = 40,
                VerticalContentAlignment = VerticalAlignment.Center
            };
            posBaud.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(nameof(_model.PosTerminal) + "." + nameof(_model.PosTerminal.BaudRate)) { Mode = System.Windows.Data.BindingMode.TwoWay });
            Grid.SetRow(posBaud, 2); Grid.SetColumn(posBaud, 2);
            mainGrid.Children.Add(posBaud);

            var posSaveBtn = new Wpf.Ui.Controls.Button
            {
                Content = BL.Repository.MessagesRepository.Instance.Get("ExternalDevices_TestAndSaveButton"),
                Height = 40
            };
            // An async lambda is used because the POS test awaits I/O. TestAndSavePosAsync catches
            // its own exceptions after the early checks, so failures there do not escape the
            // handler.
            posSaveBtn.Click += async (_, __) => await TestAndSavePosAsync();
            Grid.SetRow(posSaveBtn, 2); Grid.SetColumn(posSaveBtn, 4);
            mainGrid.Children.Add(posSaveBtn);

            var lblPrinter = new TextBlock
            {
                Text = "Printer",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, margin, 0)
            };
            Grid.SetRow(lblPrinter, 4); Grid.SetColumn(lblPrinter, 0);
            mainGrid.Children.Add(lblPrinter);

            // SelectedValuePath is set, but only SelectedItem is bound. The saved path is read
            // from the selected pair's Value by SavePrinterSelection.
            var printerCombo = new ComboBox
            {
                Margin = new Thickness(0, 0, margin, 0),
                Height = 40,
                DisplayMemberPath = "Key",
                SelectedValuePath = "Value"
            };
            printerCombo.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding(nameof(ExternalDevicesModel.Printers)));
            printerCombo.SetBinding(Selector.SelectedItemProperty, new System.Windows.Data.Binding(nameof(ExternalDevicesModel.SelectedPrinter)) { Mode = System.Windows.Data.BindingMode.TwoWay });
            Grid.SetRow(printerCombo, 4); Grid.SetColumn(printerCombo, 1);
            mainGrid.Children.Add(printerCombo);

            var pageSizeCombo = new ComboBox
            {
                Margin = new Thickness(0, 0, margin, 0),
                Height = 40,
                ItemsSource = Enum.GetValues(typeof(BL.Enums.PrinterPageSize))
            };
            // Selecting a page size saves it at once through SavePrinterPageSize. The printer path
            // is saved only by the Save button.
            pageSizeCombo.SetBinding(Selector.SelectedItemProperty, new System.Windows.Data.Binding(nameof(ExternalDevicesModel.SelectedPrinterPageSize)) { Mode = System.Windows.Data.BindingMode.TwoWay });
            pageSizeCombo.SelectionChanged += (_, __) => SavePrinterPageSize();
            Grid.SetRow(pageSizeCombo, 4); Grid.SetColumn(pageSizeCombo, 2);
            mainGrid.Children.Add(pageSizeCombo);

            var printerTestBtn = new Wpf.Ui.Controls.Button
            {
                Content = "Print test",
                Height = 40
            };
            // The test print uses the printer controller directly and does not read the printer
            // selected in this combo.
            printerTestBtn.Click += (_, __) => PrintEmbeddedTestImage();
            Grid.SetRow(printerTestBtn, 4); Grid.SetColumn(printerTestBtn, 5);
            mainGrid.Children.Add(printerTestBtn);

            var printerSettingsSaveBtn = new Wpf.Ui.Controls.Button
            {
                Content = "Save",
                Height = 40
            };
            printerSettingsSaveBtn.Click += (_, __) => SavePrinterSelection();
            Grid.SetRow(printerSettingsSaveBtn, 4); Grid.SetColumn(printerSettingsSaveBtn, 4);
            mainGrid.Children.Add(printerSettingsSaveBtn);

            var lblDocsCam = new TextBlock
            {
                Text = "Docs camera",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, margin, 0)
            };
            Grid.SetRow(lblDocsCam, 6); Grid.SetColumn(lblDocsCam, 0);
            mainGrid.Children.Add(lblDocsCam);

            var docsCamCombo = new ComboBox
            {
                Margin = new Thickness(0, 0, margin, 0),
                Height = 40,
                DisplayMemberPath = "DisplayName"
            };
            docsCamCombo.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding(nameof(_model.Cameras)));
            docsCamCombo.SetBinding(Selector.SelectedItemProperty, new System.Windows.Data.Binding(nameof(_model.SelectedCamera)) { Mode = System.Windows.Data.BindingMode.TwoWay });
            Grid.SetRow(docsCamCombo, 6); Grid.SetColumn(docsCamCombo, 1);
            mainGrid.Children.Add(docsCamCombo);

            var docsCamSaveBtn = new Wpf.Ui.Controls.Button
            {
                Content = "Save",
                Height = 40
            };
            docsCamSaveBtn.Click += (_, __) => SaveDocsCameraSelection();
            Grid.SetRow(docsCamSaveBtn, 6); Grid.SetColumn(docsCamSaveBtn, 4);
            mainGrid.Children.Add(docsCamSaveBtn);

            // The grid replaces any page content, so the layout above is the whole view.
            this.Content = mainGrid;
        }

        /// <summary>
        /// Probes camera indices 0 to 9, trying DirectShow first and falling back to Media
        /// Foundation only when DirectShow cannot open that index. Each index therefore appears at
        /// most once. For example, a device opened by DirectShow at index 0 yields "Camera 0
        /// (DSHOW)", and the MSMF probe is skipped.
        /// </summary>
        private static List<CameraInfo> EnumerateCameras()
        {
            var found = new List<CameraInfo>();
            const int maxProbeIndex = 10;

            for (int probeIndex = 0; probeIndex < maxProbeIndex; probeIndex++)
            {
                // Each probe capture is disposed at the end of its using block, so the device is
                // released before the next backend or index is tried.
                using (var dshowProbe = new VideoCapture(probeIndex, VideoCaptureAPIs.DSHOW))
                {
                    if (dshowProbe.IsOpened())
                    {
                        found.Add(new CameraInfo { Index = probeIndex, DisplayName = $"Camera {probeIndex} (DSHOW)" });
                        // continue skips the Media Foundation probe for an index DirectShow
                        // already opened, which avoids listing the same device twice.
                        continue;
                    }
                }

                using (var msmfProbe = new VideoCapture(probeIndex, VideoCaptureAPIs.MSMF))
                {
                    if (msmfProbe.IsOpened())
                    {
                        found.Add(new CameraInfo { Index = probeIndex, DisplayName = $"Camera {probeIndex} (MSMF)" });
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Loads a PNG embedded in the application resources, converts it to base64 for
        /// XpsPrinterController.PrintBase64Png, and reports one of three outcomes. A null resource
        /// is reported as not found, a false print result as failed, and any exception in loading
        /// or printing also as failed.
        /// </summary>
        private void PrintEmbeddedTestImage()
        {
            try
            {
                var resourceUri = new Uri("pack://application:,,,/PeltaZa;component/Resources/Images/TestReceiptImage.png", UriKind.Absolute);
                var resourceInfo = Application.GetResourceStream(resourceUri);
                if (resourceInfo == null)
                {
                    InfoMessagesManager.AddError("ExternalDevices_PrinterTestNotFound.Title", "ExternalDevices_PrinterTestNotFound.Text");
                    return;
                }

                // Both streams are disposed when the method returns. The copy into a MemoryStream
                // is needed because ToArray gives the full byte array for the base64 conversion.
                using var stream = resourceInfo.Stream;
                using var ms = new MemoryStream();
                stream.CopyTo(ms);
                var base64 = Convert.ToBase64String(ms.ToArray());

                if (!BL.Utils.XpsPrinterController.PrintBase64Png(base64, "Printer Test"))
                {
                    InfoMessagesManager.AddError("ExternalDevices_PrinterTestFailed.Title", "ExternalDevices_PrinterTestFailed.Text");
                    return;
                }

                InfoMessagesManager.AddCompleted("ExternalDevices_PrinterTestCompleted.Title", "ExternalDevices_PrinterTestCompleted.Text");
            }
            catch
            {
                InfoMessagesManager.AddError("ExternalDevices_PrinterTestFailed.Title", "ExternalDevices_PrinterTestFailed.Text");
            }
        }

        /// <summary>
        /// Writes a new DeviceSettings for the card reader from the current model values.
        /// Exceptions are swallowed without a message, because this also runs on every target
        /// selection change.
        /// </summary>
        private void SaveCardReaderSettings()
        {
            try
            {
                // An unparsable or non-positive rate is stored as 2400. For example, "9600" gives
                // 9600, while "abc" and "-5" both give 2400.
                if (!int.TryParse(_model.CardReader.BaudRate, out int crBaud) || crBaud <= 0) crBaud = 2400;
                DeviceSettingsManager.CardReader = new DeviceSettings
                {
                    DeviceKey = "CardReader",
                    ComName = _model.CardReader.ComName ?? string.Empty,
                    BaudRate = crBaud,
                    CardReaderTarget = _model.CardReader.CardReaderTarget
                };
            }
            catch { }
        }

        /// <summary>
        /// Saves the printer path only when a pair with a non-blank Value is selected. The existing
        /// settings object is reused so its page size survives. Every other case reports "not
        /// selected", and exceptions report a save failure.
        /// </summary>
        private void SavePrinterSelection()
        {
            try
            {
                // The property pattern unwraps the nullable pair; a null selection falls through
                // to the error at the end.
                if (_model.SelectedPrinter is { } kv)
                {
                    if (!string.IsNullOrWhiteSpace(kv.Value))
                    {
                        var settings = DeviceSettingsManager.XpsPrinter ?? new ExternalPrinterSettings();
                        settings.PrinterPath = kv.Value;
                        // A stored page size outside the enum's defined values is reset to Pos58
                        // before writing, so an invalid value is never saved back.
                        if (!Enum.IsDefined(typeof(BL.Enums.PrinterPageSize), settings.PageSize))
                        {
                            settings.PageSize = BL.Enums.PrinterPageSize.Pos58;
                        }

                        DeviceSettingsManager.XpsPrinter = settings;
                        InfoMessagesManager.AddCompleted("ExternalDevices_PrinterSaved.Title", "ExternalDevices_PrinterSaved.Text");
                        return;
                    }
                }

                InfoMessagesManager.AddError("ExternalDevices_PrinterNotSelected.Title", "ExternalDevices_PrinterNotSelected.Text");
            }
            catch
            {
                InfoMessagesManager.AddError("ExternalDevices_PrinterSaveFailed.Title", "ExternalDevices_PrinterSaveFailed.Text");
            }
        }

        /// <summary>
        /// Persists only the page size, reusing the stored printer settings when present. Without
        /// stored settings a fresh object is written, whose other fields keep their defaults.
        /// Errors are ignored silently.
        /// </summary>
        private void SavePrinterPageSize()
        {
            try
            {
                var settings = DeviceSettingsManager.XpsPrinter ?? new ExternalPrinterSettings();
                settings.PageSize = _model.SelectedPrinterPageSize;
                DeviceSettingsManager.XpsPrinter = settings;
            }
            catch { }
        }

        /// <summary>
        /// Saves the selected camera's display name and probe index. Reopening uses the index, so
        /// the saved index points to the right device only while the probe order is unchanged.
        /// </summary>
        private void SaveDocsCameraSelection()
        {
            try
            {
                var cam = _model.SelectedCamera;
                if (cam == null)
                {
                    InfoMessagesManager.AddError("ExternalDevices_CameraNotSelected.Title", "ExternalDevices_CameraNotSelected.Text");
                    return;
                }

                DeviceSettingsManager.DocsCamera = new BL.Common.LocalDeviceSettings.ExternalDocsCameraSettings
                {
                    Name = cam.DisplayName ?? string.Empty,
                    DeviceIndex = cam.Index
                };

                InfoMessagesManager.AddCompleted("ExternalDevices_CameraSaved.Title", "ExternalDevices_CameraSaved.Text");
            }
            catch
            {
                InfoMessagesManager.AddError("ExternalDevices_CameraSaveFailed.Title", "ExternalDevices_CameraSaveFailed.Text");
            }
        }

        /// <summary>
        /// Returns true when the port under test equals the other device's port in the model. The
        /// comparison uses trimmed values, ignores case, and never treats an empty port as a
        /// conflict. For example, testing the card reader on "com3" while the POS field holds "
        /// COM3 " returns true.
        /// </summary>
        private bool IsPortConflict(string testingPort, bool testingCardReader)
        {
            var crPort = _model.CardReader.ComName?.Trim();
            var posPort = _model.PosTerminal.ComName?.Trim();

            // A blank port under test never conflicts. Both callers reject a blank port before
            // calling, so this guard only protects other callers.
            if (string.IsNullOrWhiteSpace(testingPort))
            {
                return false;
            }

            // The flag chooses which other device to compare against: the POS port when testing
            // the card reader, and the card reader port otherwise.
            if (testingCardReader)
            {
                return !string.IsNullOrWhiteSpace(posPort) && string.Equals(posPort, testingPort, StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                return !string.IsNullOrWhiteSpace(crPort) && string.Equals(crPort, testingPort, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Runs a live card reader test in a modal CardReaderScanWindow. It checks the port and any
        /// conflict, subscribes to card data, sets IsHookedByWindow, starts listening on the chosen
        /// port and rate, and waits for the dialog to close. Afterwards it stops listening, removes
        /// the handler, clears the flag and calls the parameterless StartListen. It saves again
        /// only when the dialog returns true and the window reports a successful scan.
        /// </summary>
        private void ShowCardReaderTest()
        {
            var port = _model.CardReader.ComName ?? string.Empty;
            if (string.IsNullOrWhiteSpace(port))
            {
                InfoMessagesManager.AddError("ExternalDevices_Cr_NoPort.Title", "ExternalDevices_Cr_NoPort.Text");
                return;
            }

            if (IsPortConflict(port, testingCardReader: true))
            {
                InfoMessagesManager.AddError("ExternalDevices_PortConflict.Title", "ExternalDevices_PortConflict.Text");
                return;
            }
            // This uses the same 2400 fallback as SaveCardReaderSettings, so the test runs at the
            // rate that gets saved.
            if (!int.TryParse(_model.CardReader.BaudRate, out int crBaud) || crBaud <= 0) crBaud = 2400;

            var scanWindow = new CardReaderScanWindow();

            // The handler is a local function so the same delegate instance can be removed after
            // the dialog. Blank data is ignored. Trimmed data is shown in the window and also
            // posted as a warning message, and a failure to post is swallowed so scanning is not
            // interrupted.
            void onCrData(string data)
            {
                if (string.IsNullOrWhiteSpace(data)) return;
                var payload = data.Trim();
                scanWindow.ApplyScanned(payload);
                try { InfoMessagesManager.AddWarning("CardReaderCodeTest", payload); } catch { }
            }

            // The subscription happens before StartListen, so data arriving as soon as the port
            // opens is not missed.
            CardReader.CardDataReceived += onCrData;

            CardReader.IsHookedByWindow = true;

            try
            {
                CardReader.StartListen(port, crBaud);

                // ShowDialog blocks until the scan window closes. Its nullable result is true only
                // when the window sets a positive dialog result.
                var dlgResult = scanWindow.ShowDialog();

                // Cleanup runs in a fixed order: stop listening, unsubscribe, then clear
                // IsHookedByWindow. Without the unsubscribe, later card reads would keep being
                // sent to this closed window.
                CardReader.StopListen();
                CardReader.CardDataReceived -= onCrData;
                CardReader.IsHookedByWindow = false;

                if (dlgResult == true && scanWindow.WasScannedSuccessfully)
                {
                    SaveCardReaderSettings();
                    // Both branches restart the listener through the parameterless StartListen
                    // overload after the test port has been released.
                    CardReader.StartListen();
                    InfoMessagesManager.AddCompleted("ExternalDevices_Cr_TestCompleted.Title", "ExternalDevices_Cr_TestCompleted.Text");
                }
                else
                {
                    CardReader.StartListen();
                    InfoMessagesManager.AddError("ExternalDevices_Cr_TestCanceled.Title", "ExternalDevices_Cr_TestCanceled.Text");
                }
            }
            catch (Exception)
            {
                // If StartListen or the dialog throws, the same cleanup runs here so the handler
                // and the IsHookedByWindow flag do not outlive the failed test.
                CardReader.CardDataReceived -= onCrData;
                CardReader.StopListen();
                CardReader.IsHookedByWindow = false;
                CardReader.StartListen();

                InfoMessagesManager.AddError("ExternalDevices_Cr_TestFailed.Title", "ExternalDevices_Cr_TestFailed.Text");
            }
        }

        /// <summary>
        /// Tests the POS terminal on the chosen port and rate. Only when the test succeeds does it
        /// store the settings and refresh PosTerminalManager. The blank-port and port-conflict
        /// checks return early with an error message, and every step is logged with its elapsed
        /// time.
        /// </summary>
        private async Task TestAndSavePosAsync()
        {
            var port = _model.PosTerminal.ComName ?? string.Empty;
            _logger.Info($"POS test and save: started, port='{port}', baud='{_model.PosTerminal.BaudRate}', bankImplementation={BL.Pos.PosTerminalManager.Implementation}, allowed={BL.Pos.PosTerminalManager.IsAllowed}.");
            if (string.IsNullOrWhiteSpace(port))
            {
                _logger.Warn("POS test and save: the COM port is not selected.");
                InfoMessagesManager.AddError("ExternalDevices_Pos_NoPort.Title", "ExternalDevices_Pos_NoPort.Text");
                return;
            }

            if (IsPortConflict(port, testingCardReader: false))
            {
                _logger.Warn("POS test and save: the port " + port + " is already used by another device.");
                InfoMessagesManager.AddError("ExternalDevices_PortConflict.Title", "ExternalDevices_PortConflict.Text");
                return;
            }

            try
            {
                // A single stopwatch times both the connection test and the whole save, so the two
                // logged durations are cumulative.
                var watch = System.Diagnostics.Stopwatch.StartNew();

                // The parse result is ignored. A failed parse leaves 0, which, like any
                // non-positive value, is replaced by 115200.
                int.TryParse(_model.PosTerminal.BaudRate, out var configuredBaud);
                // ConfigureAwait(true) resumes on the UI thread, so the model reads and message
                // calls after the await run where the page's controls live.
                var testSucceeded = await BL.Pos.PosTerminalManager
                    .TestConnectionAsync(port, configuredBaud > 0 ? configuredBaud : 115200)
                    .ConfigureAwait(true);

                _logger.Info($"POS test and save: the connection test finished in {watch.ElapsedMilliseconds} ms, success={testSucceeded}.");

                if (testSucceeded)
                {
                    // The port and rate are read from the model again here, with the same 115200
                    // fallback as the test. For example, an empty baud text is saved as 115200.
                    var savedPort = _model.PosTerminal.ComName ?? string.Empty;
                    int.TryParse(_model.PosTerminal.BaudRate ?? string.Empty, out var savedBaud);

                    _logger.Info($"POS test and save: saving the device settings {savedPort}/{(savedBaud > 0 ? savedBaud : 115200)}.");
                    // The settings are written before RefreshAsync. If the refresh throws, the
                    // catch reports a failed test although the new settings are already stored.
                    DeviceSettingsManager.PosTerminal = new DeviceSettings
                    {
                        DeviceKey = "POS terminal",
                        ComName = savedPort,
                        BaudRate = savedBaud > 0 ? savedBaud : 115200
                    };

                    _logger.Info("POS test and save: refreshing the POS terminal client.");
                    // The card payment availability logged next is read after this refresh
                    // completes.
                    await BL.Pos.PosTerminalManager.RefreshAsync().ConfigureAwait(true);

                    _logger.Info($"POS test and save: completed in {watch.ElapsedMilliseconds} ms, cardPaymentAvailable={BL.Pos.PosTerminalManager.IsCardPaymentAvailable}.");
                    InfoMessagesManager.AddCompleted("ExternalDevices_Pos_TestCompleted.Title", "ExternalDevices_Pos_TestCompleted.Text");
                }
                else
                {
                    _logger.Warn("POS test and save: the terminal did not answer on " + port + ", the settings were not saved.");
                    InfoMessagesManager.AddError("ExternalDevices_Pos_TestFailed.Title", "ExternalDevices_Pos_TestFailed.Text");
                }
            }
            catch (Exception ex)
            {
                _logger.Error("POS test and save failed: " + ex.GetType().Name + ": " + ex.Message, ex);
                InfoMessagesManager.AddError("ExternalDevices_Pos_TestFailed.Title", "ExternalDevices_Pos_TestFailed.Text");
            }
        }

        /// <summary>
        /// These navigation hooks do nothing, and NavigatingAway always returns true, so leaving
        /// the page is never blocked and unsaved edits are not checked.
        /// </summary>
        public void InitNavigation() { }
        public void NavigatedBack() { }
        public bool NavigatingAway(string destinationRoute) => true;
    }
}
