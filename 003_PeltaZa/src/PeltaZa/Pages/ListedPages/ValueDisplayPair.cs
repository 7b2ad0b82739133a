namespace PeltaZa.Pages.ListedPages
{
    /// <summary>
    /// Item of a combo box: the value it selects and the text it shows
    /// (used with DisplayMemberPath "Display" and SelectedValuePath "Value").
    /// </summary>
    internal class ValueDisplayPair<TValue, TDisplay>
    {
        /// <summary>
        /// Get-only properties rather than fields, because DisplayMemberPath and SelectedValuePath
        /// resolve public properties by name.
        /// </summary>
        public TValue Value { get; }
        public TDisplay Display { get; }

        public ValueDisplayPair(TValue value, TDisplay display)
        {
            Value = value;
            Display = display;
        }
    }
}
