/*
 * Keeps a static registry of SfDataGrid wrappers and restyles every registered grid for the dark
 * or light theme whenever ThemeModeController reports a change. Theme values other than those two
 * leave the grids as they are.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Enums;
using PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers;
using PeltaZa.Handlers.Themes;

namespace PeltaZa.Controls.ThemesControlsWatcher {
    internal static class SfDataGridThemeWatcher {

        private static List<SfDataGridCommonWrapper> sfDataGrids = new();

        public static void AddSfDataGrid(SfDataGridCommonWrapper sfDataGridWrapper) {
            sfDataGrids.Add(sfDataGridWrapper);


            // Re-applies the current theme to all registered grids, not just the new one, so the
            // new grid is styled at once.
            ThemeModeController_ThemeChangeEvent(null, ThemeModeController.CurrentTheme);
        }

        /// <summary>
        /// Runs before the class is first used, so the subscription exists before any grid is
        /// added.
        /// </summary>
        static SfDataGridThemeWatcher() {
            ThemeModeController.ThemeChangeEvent += ThemeModeController_ThemeChangeEvent;
        }

        private static void ThemeModeController_ThemeChangeEvent(object? sender, EnumTheme e) {
            foreach (var sfDataGrid in sfDataGrids) {
                if (e == EnumTheme.Dark) {
                    sfDataGrid.ApplyDarkTheme();
                }
                else if (e == EnumTheme.Light) {
                    sfDataGrid.ApplyLightTheme();
                }
            }
        }
    }
}
