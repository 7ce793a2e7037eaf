// Stand-in for the MessageBoxManager library, which the simulator uses to fix the button captions
// of its message boxes. It keeps the captions FormMainBase.Init sets; Mono's message boxes show
// these English captions already, so Register has nothing to do.
namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        public static string OK = "OK";
        public static string Cancel = "Cancel";
        public static string Retry = "Retry";
        public static string Ignore = "Ignore";
        public static string Abort = "Abort";
        public static string Yes = "Yes";
        public static string No = "No";

        public static void Register()
        {
        }
    }
}
