/*
 * An IconicButton showing a size-24 save symbol, with its tooltip looked up under the
 * CommonSaveButton message key.
 */
using PeltaZa.BL.Repository;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls.Spreadsheet {
    internal class DefaultSaveCsvButton : IconicButton {
        public DefaultSaveCsvButton() : base(new SymbolIcon(
            SymbolRegular.Save24, 24, false)) {
            
            ToolTip = MessagesRepository.Instance.Get("CommonSaveButton");
        }
    }
}
