// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit.Highlighting): the registry of language definitions by name.
namespace ICSharpCode.AvalonEdit.Highlighting;

public interface IHighlightingDefinition
{
    string Name { get; }
}

public class HighlightingManager
{
    private sealed record Definition(string Name) : IHighlightingDefinition;

    private readonly Dictionary<string, IHighlightingDefinition> _definitions = new(StringComparer.OrdinalIgnoreCase);

    private HighlightingManager()
    {
        // The languages AvalonEdit ships.
        foreach (var name in new[] { "XmlDoc", "C#", "JavaScript", "HTML", "ASP/XHTML", "Boo", "Coco", "CSS", "C++", "Java", "Patch", "PowerShell", "PHP", "Python", "TeX", "TSQL", "VB", "XML", "MarkDown", "Json" })
        {
            _definitions[name] = new Definition(name);
        }
    }

    public static HighlightingManager Instance { get; } = new();

    /// <summary>The definition of that name, or null when there is none.</summary>
    public IHighlightingDefinition GetDefinition(string name) => _definitions.GetValueOrDefault(name);
}
