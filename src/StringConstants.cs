/// <summary>
/// The program's hidden-strings table. Its text stays hidden: each member holds a neutral
/// placeholder, its own name. de, dh and dl all address the one URL column of the grid.
/// </summary>
internal static class StringConstants
{
    internal const string de = "de";
    internal const string dh = de;
    internal const string dl = de;
    internal const string dg = "dg";
    internal const string dj = "dj";
    internal const string dn = "dn";
    internal const string dq = "dq";
}
