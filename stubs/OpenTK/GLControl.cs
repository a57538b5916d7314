// Stand-in for OpenTK.GLControl's GLControl: a plain Windows Forms control with no OpenGL context
// behind it. Load is raised when the control is created, as the real one does once its context
// exists; MakeCurrent and SwapBuffers have no context to act on.
using System;
using System.Windows.Forms;

namespace OpenTK.GLControl
{
    public class GLControl : Control
    {
        public event EventHandler Load;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Load?.Invoke(this, EventArgs.Empty);
        }

        public void MakeCurrent()
        {
        }

        public void SwapBuffers()
        {
        }
    }
}
