/*
 * Plain holder for left, center and right texts plus any attached object; it has no behavior.
 */
using System.Windows;
using System.Windows.Controls;
using PeltaZa.BL.Repository;

namespace PeltaZa.Pages.CashDesks {
    internal class CashDeskTripleTextItem {
        public string? LeftText { get; set; }
        public string? CenterText { get; set; }
        public string? RightText { get; set; }
        public object? ConnectedObject { get; set; }
    }
}
