/// <summary>
/// Lists three modes, NONE, URL and SEARCH, with fixed values 0 to 2.
/// </summary>
internal enum TEXTMODE
{
    NONE = 0,
    URL = 1,
    SEARCH = 2,
}
