/*
 * Frames a selected control with eight small black labels in the same parent and drives mouse
 * dragging on both. SelectControl has an event handler's shape, so it can be wired to a control's
 * event; choosing a different control first calls Remove, so only one control is framed at a time.
 * A mouse-down on the control or a handle snapshots the screen point and the control's bounds, and
 * each move recomputes bounds from those snapshots, so the result depends only on total mouse
 * travel. PlaceHandles repositions the labels after every change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace soldatec
{
    /// <summary>
    /// Frames one control with eight grab handles in its parent. Dragging the control moves it,
    /// dragging a handle resizes it; Remove takes the handles away and ends both.
    /// </summary>
    public class PickBox
    {
        private const int BoxSize = 8;
        private const int MinSize = 10;
        // Handles clockwise from the top left: which edges each one moves.
        private static readonly bool[] MovesLeft = { true, false, false, false, false, false, true, true };
        private static readonly bool[] MovesTop = { true, true, true, false, false, false, false, false };
        private static readonly bool[] MovesRight = { false, false, true, true, true, false, false, false };
        private static readonly bool[] MovesBottom = { false, false, false, false, true, true, true, false };
        private static readonly Cursor[] HandleCursors = { Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE,
            Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE };

        private readonly Label[] handles = new Label[8];
        private Control control;
        private Cursor oldCursor;
        private Point downPoint;
        private Rectangle downBounds;
        private bool dragging;
        /// <summary>
        /// -1 means no handle is being dragged; otherwise it indexes the tables above.
        /// </summary>
        private int activeHandle = -1;

        public PickBox()
        {
            for (int i = 0; i < handles.Length; i++)
            {
                handles[i] = new Label();
                handles[i].Size = new Size(BoxSize, BoxSize);
                handles[i].BackColor = Color.Black;
                handles[i].BorderStyle = BorderStyle.FixedSingle;
                handles[i].Cursor = HandleCursors[i];
                // The index is kept in Tag so the shared handlers know which handle fired.
                handles[i].Tag = i;
                handles[i].MouseDown += new MouseEventHandler(handle_MouseDown);
                handles[i].MouseMove += new MouseEventHandler(handle_MouseMove);
                handles[i].MouseUp += new MouseEventHandler(handle_MouseUp);
            }
        }

        public void SelectControl(object sender, EventArgs e)
        {
            Control c = sender as Control;
            if (c == null || c.Parent == null)
                return;
            // Selecting the framed control again skips the rewiring, so its handlers are not
            // attached twice, and only repositions the handles.
            if (control != c)
            {
                Remove();
                control = c;
                oldCursor = c.Cursor;
                c.Cursor = Cursors.SizeAll;
                c.MouseDown += new MouseEventHandler(control_MouseDown);
                c.MouseMove += new MouseEventHandler(control_MouseMove);
                c.MouseUp += new MouseEventHandler(control_MouseUp);
                // The handles join the control's parent, not the control, so they can sit on its
                // edges half outside it.
                foreach (Label h in handles)
                    c.Parent.Controls.Add(h);
            }
            PlaceHandles();
        }

        public void Remove()
        {
            if (control == null)
                return;
            control.MouseDown -= new MouseEventHandler(control_MouseDown);
            control.MouseMove -= new MouseEventHandler(control_MouseMove);
            control.MouseUp -= new MouseEventHandler(control_MouseUp);
            control.Cursor = oldCursor;
            foreach (Label h in handles)
            {
                // The check avoids a null reference for a handle that has no parent.
                if (h.Parent != null)
                    h.Parent.Controls.Remove(h);
            }
            control = null;
            dragging = false;
            activeHandle = -1;
        }

        private void PlaceHandles()
        {
            Rectangle r = control.Bounds;
            // Edges and midpoints along each axis; each handle takes one column and one row. For a
            // control at (20, 30) sized 100 x 50, handle 3 is centred on (120, 55) and placed at
            // (116, 51).
            int[] xs = { r.Left, r.Left + r.Width / 2, r.Right };
            int[] ys = { r.Top, r.Top + r.Height / 2, r.Bottom };
            int[] col = { 0, 1, 2, 2, 2, 1, 0, 0 };
            int[] row = { 0, 0, 0, 1, 2, 2, 2, 1 };
            for (int i = 0; i < handles.Length; i++)
            {
                handles[i].Location = new Point(xs[col[i]] - BoxSize / 2, ys[row[i]] - BoxSize / 2);
                handles[i].Visible = true;
                handles[i].BringToFront();
            }
        }

        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates are kept because the control moves under the mouse, so points in
            // its own coordinates would shift with every move.
            downPoint = control.PointToScreen(e.Location);
            downBounds = control.Bounds;
            dragging = true;
        }

        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragging || control == null)
                return;
            Point now = control.PointToScreen(e.Location);
            // Start location plus total travel: down at screen (200, 200) with the control at (10,
            // 10), a move to (215, 190) gives (25, 0).
            control.Location = new Point(downBounds.X + now.X - downPoint.X, downBounds.Y + now.Y - downPoint.Y);
            PlaceHandles();
        }

        private void control_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        private void handle_MouseDown(object sender, MouseEventArgs e)
        {
            if (control == null)
                return;
            activeHandle = (int)((Control)sender).Tag;
            downPoint = ((Control)sender).PointToScreen(e.Location);
            downBounds = control.Bounds;
        }

        private void handle_MouseMove(object sender, MouseEventArgs e)
        {
            if (activeHandle < 0 || control == null)
                return;
            Point now = ((Control)sender).PointToScreen(e.Location);
            int dx = now.X - downPoint.X;
            int dy = now.Y - downPoint.Y;
            int left = downBounds.Left, top = downBounds.Top, right = downBounds.Right, bottom = downBounds.Bottom;
            // Each moved edge stays at least MinSize from the opposite one, so the control cannot
            // shrink below it or turn inside out: bounds 0 to 100 across, dragging the left handle
            // 95 right gives left = min(95, 90) = 90.
            if (MovesLeft[activeHandle]) left = Math.Min(left + dx, right - MinSize);
            if (MovesTop[activeHandle]) top = Math.Min(top + dy, bottom - MinSize);
            if (MovesRight[activeHandle]) right = Math.Max(right + dx, left + MinSize);
            if (MovesBottom[activeHandle]) bottom = Math.Max(bottom + dy, top + MinSize);
            control.Bounds = Rectangle.FromLTRB(left, top, right, bottom);
            PlaceHandles();
        }

        private void handle_MouseUp(object sender, MouseEventArgs e)
        {
            activeHandle = -1;
        }
    }
}
