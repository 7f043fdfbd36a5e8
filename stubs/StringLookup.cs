// Stand-in for the program's hidden-string table, which is not in this source. Every lookup
// returns the id's own decimal text, the same from all three entry points; lng.GetType2 stands in
// for the language table and returns its key. No id is decoded here.
using System.Globalization;

public static class StringLookup
{
    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    public static string GetString(int id)
    {
        return Get(id);
    }

    /// <summary>The lookup of the licence check's message.</summary>
    public static string fya(int id)
    {
        return Get(id);
    }
}

public static class lng
{
    public static object GetType2(string key)
    {
        return key;
    }
}
