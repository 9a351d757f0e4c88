/// <summary>
/// Makes the (name, value) pairs of the settings labels.
/// </summary>
public static class LabelFactory
{
    /// <summary>
    /// A label's name and its value, set once.
    /// </summary>
    public class LabelPair
    {
        public readonly string name;
        public readonly string value;

        public LabelPair(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public static LabelPair Create(string name, string value)
    {
        return new LabelPair(name, value);
    }
}
