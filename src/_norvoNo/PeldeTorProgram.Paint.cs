/*
 * Part of the main form: measures the display DPI, scales the primary screen's working area by it,
 * and records the window's non-client border size in Globals. The form's own paint override draws
 * a dark title band and a tab strip below it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace _norvoNo
{
    public partial class PeldeTorProgram : Form
    {
        private void GetDefaultSizing()
        {
            // Get system DPI.
            Graphics graphics       = this.CreateGraphics();
            float systemDpi         = graphics.DpiY;

            // Get working area (Excludes occupied space by the taskbar).
            int desktopWidth        = Screen.PrimaryScreen.WorkingArea.Size.Width;
            int desktopHeight       = Screen.PrimaryScreen.WorkingArea.Size.Height;

            // Tweaks.
            float dpiPercentage     = systemDpi / Globals.DPI;
            desktopWidth            = (int)(desktopWidth  * dpiPercentage);
            desktopHeight           = (int)(desktopHeight * dpiPercentage);

            // Outer size minus client size gives the border and caption thickness, taken from
            // Program.mainFormObject rather than this instance.
            int shadowWidth         = (Program.mainFormObject.Width  - Program.mainFormObject.ClientSize.Width) + Globals.BottomControlPanelX;
            int shadowHeight        = (Program.mainFormObject.Height - Program.mainFormObject.ClientSize.Height);

            // Save info globally.
            Globals.DesktopWidth    = desktopWidth;
            Globals.DesktopHeight   = desktopHeight;

            Globals.ShadowWidth     = shadowWidth;
            Globals.ShadowHeight    = shadowHeight;

            // The fractional part of the DPI is dropped.
            Globals.SystemDPI       = (int)systemDpi;

             // Release graphics.
            graphics.Dispose();
        }

        /* FORM STYLING */
        protected override void OnPaint(PaintEventArgs e)
        {
            /*
             * Title - VS Replication on dark mode
             */

            Graphics graphics       = e.Graphics;
            // Shifts both bands 2 pixels up and left, so their right edge lands exactly at the
            // form width.
            int powValue            = 2;
            int formWidth           = this.Size.Width;

            // Too large regarding my 1080 display, but should be typical on other resolutions.
            Rectangle titleRectangle = new Rectangle(-powValue, -powValue, formWidth + powValue, 50);
            Brush titleRectangleBrush = new SolidBrush(Color.FromArgb(44, 44, 44));
            graphics.FillRectangle(titleRectangleBrush, titleRectangle);


            // Starts at 50 plus the bottom control panel's height, below the title band.
            Rectangle tabsPanelRectangle = new Rectangle(-powValue, 50 + Globals.BottomControlPanelHeight, formWidth + powValue, 30);
            Brush tabPanelBrush = new SolidBrush(Color.FromArgb(60, 60, 60));
            graphics.FillRectangle(tabPanelBrush, tabsPanelRectangle);
        }
    }
}
