// Stand-in for the maker's view-session library, which shows the plugin's windows on the
// terminal; it is not on this machine, so there is nothing to open or close.
namespace Awesome.Iiko.ViewSession
{
    public static class ViewSession
    {
        public static void Initialize()
        {
        }

        public static void Shutdown()
        {
        }
    }
}
