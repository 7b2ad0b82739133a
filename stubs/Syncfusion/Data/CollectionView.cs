// Stand-in for Syncfusion.Data.WPF (Syncfusion.Data): the records a grid shows.
using System.Collections;

namespace Syncfusion.Data;

public interface ICollectionViewAdv
{
    IReadOnlyList<RecordEntry> Records { get; }
}

public class RecordEntry(object data)
{
    public object Data { get; } = data;
}

internal sealed class GridRecordsView(IEnumerable items) : ICollectionViewAdv
{
    /// <summary>
    /// The records are a snapshot taken once, while Syncfusion's view follows later changes to the
    /// source collection.
    /// </summary>
    public IReadOnlyList<RecordEntry> Records { get; } = items.Cast<object>().Select(item => new RecordEntry(item)).ToList();
}
