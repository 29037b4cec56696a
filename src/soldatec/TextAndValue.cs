namespace soldatec
{
    /// <summary>A list entry: the text shown and the value behind it (renritra binds its window list to these names).</summary>
    public class TextAndValue
    {
        public TextAndValue(string text, string value)
        {
            DisplayText = text;
            RealValue = value;
        }

        public string DisplayText { get; }
        public string RealValue { get; }

        public override string ToString()
        {
            return DisplayText;
        }
    }
}
