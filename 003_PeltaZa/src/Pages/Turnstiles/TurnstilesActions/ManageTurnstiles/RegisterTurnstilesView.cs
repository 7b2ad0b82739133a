/*
 * Builds a form page for adding a turnstile, with Name and DeviceKey text boxes bound two-way to a
 * ManageTurnstilesModel. Change tracking of the model starts when the model raises ModelLoaded.
 * The Save button is enabled only while the tracker reports changes and both fields hold non-blank
 * text, and clicking it calls the model's SaveClicked. Navigation arguments choose the mode, and
 * leaving the page with unsaved changes asks the user first.
 */
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;


namespace PeltaZa.Pages.Turnstiles.TurnstilesActions.ManageTurnstiles
{
	internal class RegisterTurnstilesView : ListedPage<ManageTurnstilesModel>, INavigationPage
	{
		private readonly ManageTurnstilesModel _model;
		private Button _saveButton;

		public RegisterTurnstilesView()
		{
			_model = new ManageTurnstilesModel
			{
				IsAddMode = true
			};

			DataContext = _model;
			// Tracking starts only when the model raises ModelLoaded, so HasChanges reflects edits
			// made after that point.
			_model.ModelLoaded += (_, _) => _objectsChangeTracker.StartTrack(_model);

			CreateTextField("Name", MessagesRepository.Instance.Get("RegisterTurnstilesView_Name"));
			CreateTextField("DeviceKey", MessagesRepository.Instance.Get("RegisterTurnstilesView_DeviceKey"));


			// Both fields are registered in _listedRowElements before Init, and the save button is
			// created afterwards, in a row appended to _grid.
			Init();

			CreateSaveButton();
		}

		private void CreateTextField(string propertyName, string label)
		{
			var textBox = new System.Windows.Controls.TextBox
			{
				Width = 220,
				Height = 40,
				VerticalAlignment = VerticalAlignment.Top,
			};
			// The path resolves against DataContext, which is the model, and TwoWay writes each
			// edit back to it.
			textBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding(propertyName) { Mode = BindingMode.TwoWay });
			_listedRowElements.Add(new ListedRowElement(label, textBox));
		}

		private void CreateSaveButton()
		{
			_saveButton = new Button
			{
				Content = MessagesRepository.Instance.Get("CommonSaveButton"),
				Icon = new SymbolIcon(SymbolRegular.Save24),
				Height = 35,
				HorizontalAlignment = HorizontalAlignment.Right,
				VerticalAlignment = VerticalAlignment.Top,
			};

			var enabledBinding = new MultiBinding { Converter = new SaveTurnstileEnabledConverter() };
			// HasChanges is read from the tracker through an explicit Source, while Name and
			// DeviceKey come from the model. This order matches the converter's indices 0, 1 and
			// 2.
			enabledBinding.Bindings.Add(new Binding("HasChanges") { Source = _objectsChangeTracker });
			enabledBinding.Bindings.Add(new Binding("Name"));
			enabledBinding.Bindings.Add(new Binding("DeviceKey"));

			_saveButton.SetBinding(IsEnabledProperty, enabledBinding);
			_saveButton.Click += _model.SaveClicked;

			_grid.Children.Add(_saveButton);
			_grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
			// The button goes into the newly added last row: if _grid now has 4 rows, it lands in
			// row 3, column 2.
			Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
			Grid.SetColumn(_saveButton, 2);
		}


		public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }

		public List<KeyValuePair<string, object>> AnotherArgs
		{
			get => _model.AnotherArgs;
			set => _model.AnotherArgs = value;
		}

		public void InitNavigation()
		{
			// A missing key gives a default pair whose Value is null, so neither a mode nor a
			// title is set.
			var editModeValue = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode").Value;

			// Only Add is handled; any other mode leaves the model and the title unchanged.
			if (editModeValue is EnumEditWindowMode editMode)
			{
				switch (editMode)
				{
					case EnumEditWindowMode.Add:

						_model.LoadAddMode();
						ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("RegisterTurnstilesView_AddNewTurnstileTitle");
						break;

				}
			}
		}

		public void NavigatedBack() { }

		public bool NavigatingAway(string destinationRoute)
		{
			// Navigation goes ahead at once when nothing changed; otherwise the answer to the
			// unsaved-data prompt decides.
			return !_objectsChangeTracker.HasChanges || Handlers.Alerts.AlertsManager.ShowUnsavedDataMessageBox();
		}

		public class SaveTurnstileEnabledConverter : IMultiValueConverter
		{

			public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
			{
				// A binding with fewer than three values keeps Save disabled.
				if (values.Length < 3)
					return false;

				var hasChanges = false;

				// A non-bool first value counts as no changes.
				if (values[0] is bool b)
					hasChanges = b;

				var hasName = !string.IsNullOrWhiteSpace(values[1]?.ToString());
				var hasDeviceKey = !string.IsNullOrWhiteSpace(values[2]?.ToString());

				// For example, changes with name "Gate A" and a DeviceKey of only spaces gives
				// false.
				return hasChanges && hasName && hasDeviceKey;
			}


			public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
			{
				// The binding only flows into IsEnabled, so converting back is not supported.
				throw new NotSupportedException();
			}
		}
	}
}
