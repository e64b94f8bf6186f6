/// <summary>
/// Stand-in for the program's hidden strings: every lookup returns an empty string, which keeps
/// them hidden. An empty culture name is the invariant culture.
/// </summary>
internal static class StringTable
{
    internal static string LookupString(int id)
    {
        return string.Empty;
    }
}//StringTable
