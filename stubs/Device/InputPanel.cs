// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the phone's soft keyboard. This machine has
// no soft keyboard: turning it on only raises EnabledChanged and takes a keyboard's height off the
// visible desktop.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private const int KeyboardHeight = 80;
        private bool _enabled;

        public event EventHandler EnabledChanged;

        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                    return;
                _enabled = value;
                if (EnabledChanged != null)
                    EnabledChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The screen area above the keyboard.</summary>
        public Rectangle VisibleDesktop
        {
            get
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                if (_enabled)
                    area.Height -= KeyboardHeight;
                return area;
            }
        }
    }
}
