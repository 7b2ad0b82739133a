/*
 * Plain holder pairing a main and secondary text with any attached object; it has no behavior.
 */
using System.Windows;
using System.Windows.Controls;
using PeltaZa.BL.Repository;

namespace PeltaZa.Pages.CashDesks {
    internal class CashDeskStackPanelItem {
        public string? Text { get; set; }
        public string? SecondText { get; set; }
        public object? ConnectedObject { get; set; }
    }
}
