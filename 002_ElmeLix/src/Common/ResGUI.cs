/*
 * Font face and point size used for the program's on-screen text.
 */
namespace ElmeLix.Common
{
    class ResGUI
    {
        public const string ForeFont = "굴림";
        public const float ForeFontSize = 9;
    }
}
