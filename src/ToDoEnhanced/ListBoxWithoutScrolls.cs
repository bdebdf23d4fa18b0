/*
 * A ListBox that strips the vertical scroll bar style from its window creation parameters unless
 * ShowScrollbar is set; changing that property recreates the window handle so the new style takes
 * effect.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ToDoEnhanced
{
    internal class ListBoxWithoutScrolls : ListBox
    {
        private bool _showScrollBar;

        protected override CreateParams CreateParams
        {
            get
            {
                var createParams = base.CreateParams;
                // Clears the scroll style bit on the base parameters so the native list is created
                // without a scroll bar.
                if (!_showScrollBar)
                {
                    createParams.Style &= ~0x200000; // WS_VSCROLL
                }
                return createParams;

            }
        }

        [DefaultValue(false)]
        public bool ShowScrollbar
        {
            get { return _showScrollBar; }
            set
            {
                if (value == _showScrollBar)
                {
                    return;
                }

                _showScrollBar = value;
                if (Handle != IntPtr.Zero)
                {
                    RecreateHandle();
                }
            }
        }
    }
}
