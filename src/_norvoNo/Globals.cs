namespace _norvoNo
{
    /// <summary>
    /// Screen and frame sizes shared by the forms. GetDefaultSizing fills the measured values;
    /// DPI is the design-time reference the measured DPI is divided by.
    /// </summary>
    public static class Globals
    {
        public static float DPI = 96f;
        public static int BottomControlPanelX = 10;
        public static int BottomControlPanelHeight = 0;

        public static int DesktopWidth;
        public static int DesktopHeight;
        public static int ShadowWidth;
        public static int ShadowHeight;
        public static int SystemDPI = 96;
    }
}
