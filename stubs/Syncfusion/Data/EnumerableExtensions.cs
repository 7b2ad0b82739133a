// Stand-in for Syncfusion.Data.WPF (Syncfusion.Data.Extensions).
using System.Collections.ObjectModel;

namespace Syncfusion.Data.Extensions;

public static class EnumerableExtensions
{
    public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source) => new(source);
}
