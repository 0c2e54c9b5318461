// Stand-in for the vendor's licence (activation) server, which can't be reached from here: it refuses
// every key, so the program always runs unactivated.
namespace LicenseServer
{
    public static class ActivationClient
    {
        public static bool Activate(string key)
        {
            return false;
        }
    }
}
