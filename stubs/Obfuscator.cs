// Stand-in for the obfuscator's runtime that the protected build carried: its hidden-string table
// (jBLFVsaOLwdjVrx3LD.YGlGHyRc6w, also reached as StringTable.Get) and its start-up hook. The strings
// are not decoded: every id comes back as "#" + id, so a comparison with a hidden string stays unmatched.
namespace c1TEjrfko2yBchfER1
{
    public static class jBLFVsaOLwdjVrx3LD
    {
        public static string YGlGHyRc6w(int n)
        {
            return "#" + n;
        }
    }
}

namespace dLTBsP7cdxWUAy0a29
{
    public static class fXYHim2XBJsB3w4DDa
    {
        public static void sr82lBFzb7OLJ()
        {
        }
    }
}

public static class StringTable
{
    public static string Get(int n)
    {
        return c1TEjrfko2yBchfER1.jBLFVsaOLwdjVrx3LD.YGlGHyRc6w(n);
    }
}
