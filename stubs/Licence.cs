// Stand-in for the licence service, which cannot be had here: it always refuses.
namespace Licensing
{
    public static class LicenceService
    {
        public static bool RequestPermission(string programName, string version, bool quiet)
        {
            System.Console.WriteLine("licence refused: " + programName + " " + version);
            return false;
        }
    }
}
