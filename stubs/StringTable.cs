// Stand-in for the program's hidden string store, which is not part of this source. Nothing here
// decodes it or puts plain text in its place: GetString returns the id itself as invariant text,
// so labels show ids. The only exceptions are the values that callers need in order to compute at
// all: the text the number boxes start with and are reset to is "0", and the three number formats
// are empty, so numbers show in the default format.
internal static class StringTable
{
    internal static string GetString(int id)
    {
        switch (id)
        {
            case -126077307:
                return "0";
            case -126061476:
            case -126061501:
            case -126061441:
                return string.Empty;
            default:
                return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
