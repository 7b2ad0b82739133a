/*
 * An IconicButton showing a size-24 print symbol, with its tooltip looked up under the
 * CommonPrintButton message key.
 */
using PeltaZa.BL.Repository;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls.Spreadsheet {
    internal class DefaultPrintCsvButton : IconicButton {
        public DefaultPrintCsvButton() : base(new SymbolIcon(
                   SymbolRegular.Print24, 24, false)) {

            ToolTip = MessagesRepository.Instance.Get("CommonPrintButton");
        }
    }
}
