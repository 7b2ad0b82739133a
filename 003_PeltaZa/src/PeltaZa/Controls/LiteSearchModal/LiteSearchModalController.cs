/*
 * Opens modal search dialogs centered on the screen and returns what the user picked. Two window
 * kinds are used: the generic lite search window for a given search type and field, and the
 * account search window. Each comes in a single-item form and a collection form. Every method
 * tells the keyboard scanner hook that a modal has opened before ShowDialog, and tells it the
 * modal has closed in a finally block, so both notices are sent even when showing the dialog
 * throws. Any exception from the hook is swallowed, so it cannot keep the dialog from opening or
 * hide its result.
 */
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Search;
using PeltaZa.Controls.SearchGridControl.View;
using Protos = BRIRAREN.Libs.Protos.Common.Protos;
using System.Collections.ObjectModel;

namespace PeltaZa.Controls.LiteSearchModal
{
    static class LiteSearchModalController
    {
        /// <summary>
        /// Single-selection variant: the false passed to the window constructor selects one-item
        /// mode. When customSearchRequestFunc is given, it lets the caller build the search request
        /// from the grid pattern info.
        /// </summary>
        public static T ShowLightSearchWindowDialog<T>(
            Protos.EnumSearchType enumSearchType,
            Protos.EnumField enumField,
            Func<SearchGridControlPatternInfo,
            UxSearchRequest> customSearchRequestFunc = null,
            bool isCustomDefaultSearch = false)
        {

            var window = new LiteSearchModalWindow<T>(enumSearchType, enumField, false, isCustomDefaultSearch);
            window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            window.CustomUxLightSearchRequest = customSearchRequestFunc;
            try
            {
                // An exception here is ignored, and the finally below still calls ModalClosed even
                // if ModalOpened failed.
                PeltaZa.BL.Utils.KeyboardScannerHook.Instance.ModalOpened();
            }
            catch
            {
            }
            try
            {
                window.ShowDialog();
                // ShowDialog blocks until the window closes, so SelectedItem is read only after
                // the user has finished with the dialog.
                return window.SelectedItem;
            }
            finally
            {
                try
                {
                    PeltaZa.BL.Utils.KeyboardScannerHook.Instance.ModalClosed();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Same flow as the single variant, but the true passed to the constructor switches the
        /// window to multi-selection, and the result is its SelectedItemsArray.
        /// </summary>
        public static ObservableCollection<T> ShowLightSearchArrayWindowDialog<T>(
            Protos.EnumSearchType enumSearchType,
            Protos.EnumField enumField,
            Func<SearchGridControlPatternInfo, UxSearchRequest> customSearchRequestFunc = null,
            bool isCustomDefaultSearch = false)
        {
            var window = new LiteSearchModalWindow<T>(enumSearchType, enumField, true, isCustomDefaultSearch);
            window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            window.CustomUxLightSearchRequest = customSearchRequestFunc;
            try
            {
                PeltaZa.BL.Utils.KeyboardScannerHook.Instance.ModalOpened();
            }
            catch
            {
            }
            try
            {
                window.ShowDialog();
                return window.SelectedItemsArray;
            }
            finally
            {
                try
                {
                    PeltaZa.BL.Utils.KeyboardScannerHook.Instance.ModalClosed();
                }
                catch
                {
                }
            }
        }

        public static UxAccount ShowAccountSearchWindowDialog()
        {
            var window = new AccountSearchModal.AccountSearchWindow();
            window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            try
            {
                PeltaZa.BL.Utils.KeyboardScannerHook.Instance.ModalOpened();
            }
            catch
            {
            }
            try
            {
                window.ShowDialog();
                return window.SelectedItem;
            }
            finally
            {
                try
                {
                    PeltaZa.BL.Utils.KeyboardScannerHook.Instance.ModalClosed();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the account window exactly as the single account variant does and differs only in
        /// returning SelectedItemsArray instead of SelectedItem.
        /// </summary>
        public static ObservableCollection<UxAccount> ShowAccountSearchArrayWindowDialog()
        {
            var window = new AccountSearchModal.AccountSearchWindow();
            window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            try
            {
                PeltaZa.BL.Utils.KeyboardScannerHook.Instance.ModalOpened();
            }
            catch
            {
            }
            try
            {
                window.ShowDialog();
                return window.SelectedItemsArray;
            }
            finally
            {
                try
                {
                    PeltaZa.BL.Utils.KeyboardScannerHook.Instance.ModalClosed();
                }
                catch
                {
                }
            }
        }
    }
}
