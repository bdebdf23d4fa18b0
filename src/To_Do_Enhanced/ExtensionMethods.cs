/*
 * Adds WinForms helpers that select every item in a list box, compute a control's bounds grown by
 * a border on each side, and move a form to a corner of the primary screen's working area. The
 * corner methods read the form's current Width and Height, so the form should have its final size
 * before they are called.
 */
using System.Windows.Forms;
using System.Drawing;

namespace To_Do_Enhanced
{
    static class ExtensionMethods
    {
        public static void SelectAllItems(this ListBox listBox)
        {
            // Selects items one index at a time; an empty list leaves the loop without any call.
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                listBox.SetSelected(i, true);
            }
        }
        /// <summary>
        /// Example: a control at (10,10) sized 100x50 with borderThickness 2 gives a rectangle at
        /// (8,8) sized 104x54.
        /// </summary>
        public static Rectangle GetRectWithBorder(this Control control, int borderThickness)
        {
            int width = control.Size.Width + (borderThickness * 2);
            int height = control.Size.Height + (borderThickness * 2);
            Size size = new Size(width, height);

            int left = control.Location.X - borderThickness;
            int top = control.Location.Y - borderThickness;

            Point startPt = new Point(left, top);

            return new Rectangle(startPt, size);
        }
        public static void DockBottomRight(this Form form)
        {
            int x = Screen.PrimaryScreen.WorkingArea.Width - form.Width;
            // The working area keeps the window clear of the taskbar on the primary screen.
            int y = Screen.PrimaryScreen.WorkingArea.Height - form.Height;
            form.Location = new Point(x,y);
        }
        public static void DockBottomLeft(this Form form)
        {
            int y = Screen.PrimaryScreen.WorkingArea.Height - form.Height;
            form.Location = new Point(0, y);
        }
        public static void DockTopRight(this Form form)
        {
            int x = (Screen.PrimaryScreen.WorkingArea.Width - form.Width);
            form.Location = new Point (x, 0);
        }
        public static void DockTopLeft(this Form form)
        {
            form.Location = new Point(0,0);
        }
    }
}
