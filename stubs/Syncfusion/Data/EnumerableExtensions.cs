// Stand-in for Syncfusion.Data.WPF (Syncfusion.Data.Extensions).
using System.Collections.ObjectModel;

namespace Syncfusion.Data.Extensions;

public static class EnumerableExtensions
{
    public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source) => new(source);

    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (T item in source)
        {
            action(item);
        }
    }
}
