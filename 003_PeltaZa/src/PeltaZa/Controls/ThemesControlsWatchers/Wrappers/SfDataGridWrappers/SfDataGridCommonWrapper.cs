/*
 * Wraps one SfDataGrid together with the page it sits on. The two Apply methods, called by
 * SfDataGridThemeWatcher, set light or dark brushes and styles from SfDatagridStyle.
 * SfDataGrid_AutoGeneratingColumn is an AutoGeneratingColumn handler that reads attributes on the
 * matching property of the row type. It uses them to drop columns for this page, take header text
 * from the message repository, and show enum values through EnumToStringConverter.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Repository;
using PeltaZa.Resources.Styles;
using Syncfusion.UI.Xaml.Grid;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers {
    internal class SfDataGridCommonWrapper {
        private SfDataGrid _sfDataGrid;
        /// <summary>
        /// The page the grid is shown on. EnumPages.None turns off attribute-based hiding.
        /// </summary>
        private EnumPages _enumPage;

        public SfDataGridCommonWrapper(SfDataGrid sfDataGrid, EnumPages enumPages = EnumPages.None) {
            _sfDataGrid = sfDataGrid;
            _enumPage = enumPages;
        }

        /// <summary>
        /// Only the background, selection brush and styles differ between the two themes; the
        /// border and current-cell brush are the same.
        /// </summary>
        public void ApplyLightTheme() {
            _sfDataGrid.BorderThickness = new Thickness(0);
            _sfDataGrid.CurrentCellBorderBrush = SfDatagridStyle.CurrentCellBorderBrush;
            _sfDataGrid.Background = SfDatagridStyle.LightBackground;

            _sfDataGrid.RowSelectionBrush = SfDatagridStyle.LightRowSelectionBrush;

            _sfDataGrid.CellStyle = SfDatagridStyle.LightCellStyle;
            _sfDataGrid.HeaderStyle = SfDatagridStyle.LightHeaderStyle;
        }

        public void ApplyDarkTheme() {
            _sfDataGrid.BorderThickness = new Thickness(0);
            _sfDataGrid.CurrentCellBorderBrush = SfDatagridStyle.CurrentCellBorderBrush;
            _sfDataGrid.Background = SfDatagridStyle.DarkBackground;

            _sfDataGrid.RowSelectionBrush = SfDatagridStyle.DarkRowSelectionBrush;

            _sfDataGrid.CellStyle = SfDatagridStyle.DarkCellStyle;
            _sfDataGrid.HeaderStyle = SfDatagridStyle.DarkHeaderStyle;
        }

        public void SfDataGrid_AutoGeneratingColumn(object sender, AutoGeneratingColumnArgs e) {
            // Any exception from reflection or attribute reading is swallowed, leaving the column
            // as generated.
            try {
                // Nothing changes when the grid has no SourceType or the mapping name is not a
                // property of it, as with a nested path like 'Address.City'.
                Type? itemType = ((SfDataGrid)sender).SourceType;
                if (itemType == null) return;

                var propInfo = itemType.GetProperty(e.Column.MappingName);
                if (propInfo == null) return;

                var ignoreAttr = propInfo.GetCustomAttributes(typeof(GridIgnoreAttribute), true)
                                            .Cast<GridIgnoreAttribute>()
                                            .FirstOrDefault();
                // The column is hidden only when the page is not None and the attribute lists it.
                if (ignoreAttr != null && ignoreAttr.IgnorePagesArray != null && ignoreAttr.IgnorePagesArray.Contains(_enumPage) && _enumPage != EnumPages.None) {
                    e.Cancel = true;
                    return;
                }

                var exportColumnAttr = propInfo.GetCustomAttributes(typeof(GridHeaderNameAttribute), true)
                                                .Cast<GridHeaderNameAttribute>()
                                                .FirstOrDefault();

                if (exportColumnAttr != null) {
                    // DisplayName is used as a message key, not as the header text itself.
                    e.Column.HeaderText = MessagesRepository.Instance.Get(exportColumnAttr.DisplayName);
                }

                if (propInfo.PropertyType.IsEnum) {
                    // Only the displayed value is converted; the column still maps to the raw enum
                    // property.
                    e.Column.DisplayBinding = new Binding(e.Column.MappingName) {
                        Converter = new EnumToStringConverter(),
                        ConverterParameter = propInfo.PropertyType
                    };
                }
            }
            catch {

            }
        }
    }
}
