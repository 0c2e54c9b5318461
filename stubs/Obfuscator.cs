// Stand-in for the obfuscator's runtime that the protected build carried: its hidden-string table,
// reached as StringTable.Get. The strings are not decoded: every id comes back as "#" + id, so a
// comparison with a hidden string stays unmatched.
public static class StringTable
{
    public static string Get(int n)
    {
        return "#" + n;
    }
}
