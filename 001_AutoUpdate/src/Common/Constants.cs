/*
 * Process-wide settings that Program.Main fills from its command-line argument before the update
 * form opens.
 */
namespace AutoUpdate.Common
{
    public class Constants
    {
        public static string AppPath = string.Empty;
        public static string ServerIP = string.Empty;
        public static string OldVersion = string.Empty;
        public static string LocalLang = string.Empty;
    }
}
