/// <summary>
/// Makes the (name, value) pairs of the settings labels.
/// </summary>
public static class LabelFactory
{
    /// <summary>
    /// A label's name and its value, set once.
    /// </summary>
    public class bg
    {
        public readonly string name;
        public readonly string value;

        public bg(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public static bg aaf(string name, string value)
    {
        return new bg(name, value);
    }
}
