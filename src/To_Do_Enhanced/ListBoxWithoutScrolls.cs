/*
 * Hides the list box's vertical scroll bar by clearing the WS_VSCROLL style whenever the native
 * window is created, unless ShowScrollbar is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace To_Do_Enhanced
{
    class ListBoxWithoutScrolls : ListBox
    {
        private bool _showScrollBar = false;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams res = base.CreateParams;
                if (!_showScrollBar)
                    res.Style &= ~0x200000; // WS_VSCROLL
                return res;
            }
        }

        [DefaultValue(false)]
        public bool ShowScrollbar
        {
            get { return _showScrollBar; }
            set
            {
                // Returning early on an unchanged value avoids rebuilding the native window for
                // nothing.
                if (value == _showScrollBar) return;
                _showScrollBar = value;
                if (IntPtr.Zero != this.Handle)
                {
                    // Window styles come from CreateParams only at creation, so the handle must be
                    // rebuilt for the change to show.
                    this.RecreateHandle();
                }
            }
        }
    }
}
