/*
 * Builds, entirely in code, a dark form page: a grid with a 150-pixel label column, a stretching
 * input column and an auto-sized column, holding a name text box with a "+" button, two combo
 * boxes and a SAVE/CANCEL row. The constructor creates the grid, fills it through CreateMainGrid
 * and only then sets it as the page content. CreateLabel supplies the white labels. No click
 * handlers or item sources are attached to any of these controls.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PeltaZa.Pages.Actions.ManageGroups
{
    public class ManageGroupsView : Page
    {
        private Grid _mainGrid;

        public ManageGroupsView()
        {
            _mainGrid = new Grid();
            CreateMainGrid();
            Content = _mainGrid;
        }
        /// <summary>
        /// Each call appends five rows, three columns and a new set of controls to the same grid,
        /// so a second call would double the layout.
        /// </summary>
        internal void CreateMainGrid()
        {
            _mainGrid.Margin = new Thickness(20);
            _mainGrid.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(30, 30, 30));

            // Every row is Auto, so row 3, which holds nothing, collapses to zero height and the
            // button panel in row 4 sits directly under the branch row.
            for (int i = 0; i < 5; i++)
            {
                _mainGrid.RowDefinitions.Add(new RowDefinition { Height = System.Windows.GridLength.Auto });
            }

            // The 150-pixel column takes the labels, the star column takes all remaining width,
            // and the Auto column sizes to the "+" button: 25 wide plus a 10 left margin gives 35.
            _mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new System.Windows.GridLength(150) });
            _mainGrid.ColumnDefinitions.Add(new ColumnDefinition());
            _mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = System.Windows.GridLength.Auto });

            TextBlock nameLabel = CreateLabel("GROUPNAME");
            Grid.SetRow(nameLabel, 0);
            Grid.SetColumn(nameLabel, 0);
            TextBox nameTextBox = new TextBox { Margin = new Thickness(0, 5, 0, 5) };
            Grid.SetRow(nameTextBox, 0);
            Grid.SetColumn(nameTextBox, 1);
            Button plusButton = new Button { Content = "+", Width = 25, Margin = new Thickness(10, 5, 0, 5) };
            Grid.SetRow(plusButton, 0);
            Grid.SetColumn(plusButton, 2); 


            TextBlock typeLabel = CreateLabel("TYPE");
            Grid.SetRow(typeLabel, 1);
            Grid.SetColumn(typeLabel, 0);
            ComboBox typeComboBox = new ComboBox { Margin = new Thickness(0, 5, 0, 5) };
            Grid.SetRow(typeComboBox, 1);
            Grid.SetColumn(typeComboBox, 1);

            TextBlock branchLabel = CreateLabel("BRANCH");
            Grid.SetRow(branchLabel, 2);
            Grid.SetColumn(branchLabel, 0);
            ComboBox branchComboBox = new ComboBox { Margin = new Thickness(0, 5, 0, 5) };
            Grid.SetRow(branchComboBox, 2);
            Grid.SetColumn(branchComboBox, 1);

            // The 20-pixel top margin separates the buttons from the fields; with no column set,
            // the panel starts in column 0 and spans all three.
            StackPanel buttonsPanel = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 20, 0, 0) };
            Button saveButton = new Button { Content = "SAVE", Margin = new Thickness(5, 0, 0, 0), Width = 75 };
            Button cancelButton = new Button { Content = "CANCEL", Margin = new Thickness(5, 0, 0, 0), Width = 75 };
            buttonsPanel.Children.Add(saveButton);
            buttonsPanel.Children.Add(cancelButton);
            Grid.SetRow(buttonsPanel, 4);
            Grid.SetColumnSpan(buttonsPanel, 3);

            // The attached row and column values set above take effect only once each control is
            // added to the grid's children.
            _mainGrid.Children.Add(nameLabel);
            _mainGrid.Children.Add(nameTextBox);
            _mainGrid.Children.Add(plusButton);
            _mainGrid.Children.Add(typeLabel);
            _mainGrid.Children.Add(typeComboBox);
            _mainGrid.Children.Add(branchLabel);
            _mainGrid.Children.Add(branchComboBox);
            _mainGrid.Children.Add(buttonsPanel);
        }

        /// <summary>
        /// Centring vertically lines each label up with the taller text box or combo box in the
        /// same Auto row.
        /// </summary>
        private TextBlock CreateLabel(string text)
        {
            return new TextBlock
            {
                Text = text,
                Foreground = Brushes.White,
                VerticalAlignment = System.Windows.VerticalAlignment.Center
            };
        }
    }

}
