// Stand-in for the program's hidden string table, which this project does not hold. It gives back
// the id's digits so that its callers run; it decodes nothing.
using System.Globalization;

internal static class Resources
{
    public static string vl(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
