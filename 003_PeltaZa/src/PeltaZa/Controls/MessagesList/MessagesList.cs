/*
 * Shows the shared info-message collection as a scrolling list of InfoBar cards under a
 * right-aligned "Clear all" link. Each message becomes an InfoBar built from a DataTemplate
 * created in code. When the user closes one, a per-bar IsOpen listener removes its message through
 * the view model, and the list updates from the collection. The constructor order matters: the
 * view model must exist before the items control binds to it, and the items control must exist
 * before the scroll viewer that hosts it.
 */
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.Converters;
using PeltaZa.Handlers.Alerts.InfoMessages;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Syncfusion.UI.Xaml.Grid;
using Wpf.Ui.Controls;
using Wpf.Ui.Input;

namespace PeltaZa.Controls.MessagesList
{
    internal class MessagesList : UserControl
    {
        private Grid _mainGrid;
        public MessagesListViewModel _viewModel { get; private set; }
        private ItemsControl _itemsControl;
        public MessagesList()
        {
            // ItemsControlCreate binds to _viewModel.Messages, so the view model must be created
            // first.
            _viewModel = new MessagesListViewModel();
            CreateGrid();
            ItemsControlCreate();
            ClearAllCreate();
            // Must follow ItemsControlCreate, since the scroll viewer takes _itemsControl as its
            // content.
            ScrollViewerCreate();
            Content = _mainGrid;
        }
        private void ItemsControlCreate()
        {
            _itemsControl = new ItemsControl()
            {
                ItemsSource = _viewModel.Messages,
                ItemTemplate = ItemsControlDataTemplateCreate(),
                Margin = new Thickness(0, 0, 10, 0), // Отступ от скролл бара
            };
            // Подписка на изменение статуса генератора элементов
            _itemsControl.ItemContainerGenerator.StatusChanged +=
            (s, e) =>
            {
                // Если статус изменился на "ContainersGenerated", значит все элементы уже созданы
                if (_itemsControl.ItemContainerGenerator.Status
                    == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                {
                    // This walks every item each time generation completes, not only newly added
                    // ones, and attaches an IsOpen listener to each InfoBar it finds.
                    foreach (var item in _itemsControl.Items)
                    {
                        if (_itemsControl.ItemContainerGenerator.ContainerFromItem(item)
                            is ContentPresenter cp)
                        {
                            // Гарантируем что ContentPresenter применил свой ControlTemplate (который содержит InfoBar)
                            cp.ApplyTemplate();

                            // Теперь можно безопасно искать InfoBar в визуальном дереве contentpresenter
                            if (VisualTreeHelper.GetChild(cp, 0) is InfoBar infoBar)
                            {
                                // Watches IsOpen on this one InfoBar instance, so any change of it
                                // to false, such as closing the bar, removes the message.
                                DependencyPropertyDescriptor
                                    .FromProperty(InfoBar.IsOpenProperty,
                                    typeof(InfoBar))
                                    .AddValueChanged(
                                        infoBar, (sender, args) =>
                                        {
                                            if (sender is InfoBar localInfoBar &&
                                                localInfoBar.IsOpen == false)
                                            {
                                                if (localInfoBar.DataContext
                                                    is InfoMessageElement message)
                                                {
                                                    // Invoke runs the removal synchronously on the
                                                    // application's UI dispatcher, where the observable
                                                    // collection bound to the list is changed.
                                                    Application.Current.Dispatcher.Invoke(() =>
                                                    {
                                                        _viewModel
                                                        .RemoveMessage(message);
                                                    });
                                                }
                                            }
                                        });
                            }
                        }
                    }
                }
            };
        }

        private void CreateGrid()
        {
            _mainGrid = new Grid();
            _mainGrid.RowDefinitions.Add(
                new RowDefinition { Height = GridLength.Auto });
            _mainGrid.RowDefinitions.Add(
                new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        }
        private void ClearAllCreate()
        {
            // A TextBlock has no Click event, so a left-click MouseBinding runs ClearMessages,
            // which empties the shared collection for every view of it.
            var mouseBinding = new MouseBinding(
                new RelayCommand<object>(_ => { _viewModel.ClearMessages(); }),
                new MouseGesture(MouseAction.LeftClick));

            var clearAllButton = new Wpf.Ui.Controls.TextBlock
            {
                Text = "Clear all",
                TextAlignment = TextAlignment.Right,
                Padding = new Thickness(15, 0, 15, 0),
                Foreground = new SolidColorBrush(Color.FromArgb(255, 30, 144, 255))
            };
            clearAllButton.InputBindings.Add(mouseBinding);
            _mainGrid.Children.Add(clearAllButton);
            Grid.SetRow(clearAllButton, 0);
        }
        private void ScrollViewerCreate()
        {
            var scrollViewer = new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                Content = _itemsControl,
                Padding = new Thickness(10)
            };
            Grid.SetRow(scrollViewer, 1);
            _mainGrid.Children.Add(scrollViewer);
        }
        /// <summary>
        /// Each message is shown as an InfoBar bound to its TimedTitle, Text and MessageType, with
        /// MessageType converted to an InfoBar severity. IsOpen starts true so every new bar is
        /// visible; closing a bar flips IsOpen, which the listener in ItemsControlCreate turns into
        /// removal.
        /// </summary>
        private DataTemplate ItemsControlDataTemplateCreate()
        {
            var factory = new FrameworkElementFactory(typeof(InfoBar));

            factory.SetBinding(InfoBar.TitleProperty,
                new Binding("TimedTitle"));
            factory.SetBinding(InfoBar.MessageProperty,
                new Binding("Text"));
            factory.SetBinding(InfoBar.SeverityProperty,
                new Binding("MessageType")
                { Converter = new EnumToSeverityPropertyConverter() });
            factory.SetValue(InfoBar.IsOpenProperty, true);
            factory.SetValue(InfoBar.MarginProperty, new Thickness(0, 0, 0, 10));


            var itemDataTemplate = new DataTemplate
            {
                VisualTree = factory
            };
            return itemDataTemplate;
        }
    }
}
