/*
 * Shows one sensor's reading (name, serial, converted value, units, signal image, max and min)
 * and, while SelectionEnabled is set, lets the user select, move and resize the control by
 * dragging. SetSensor stores the sensor that SetVals, CheckImageName and UpdateLabel all read, so
 * it has to be called before any of them. A transparent panel laid over the content receives the
 * mouse events. MouseDown chooses between resize and move by testing the four corner rectangles.
 * MouseMove applies the pointer deltas to the bounds, and MouseUp ends the drag. Changing the
 * selection also calls PlantView.UnselectLines, so PlantView must be set before any click while
 * selection is enabled.
 */
using MbComm;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RenroZa
{
    public partial class UCPlantSensor :System.Windows.Forms.UserControl
    {
        public bool bChanged = false;
        public CSensor mSensor;
        public bool DashBoard = true;

        /// <summary>
        /// Drag mode flags: MouseDown sets one of them, and only a left-button MouseUp clears both.
        /// The handles are corner rectangles in client coordinates, in the order top-left,
        /// top-right, bottom-left, bottom-right.
        /// </summary>
        private bool isMoving = false;
        private bool isResizing = false;
        private Rectangle[] resizeHandles = new Rectangle[4];

        public bool mouseIn = false;
        public bool Selected = false;
        public bool SelectionEnabled = false;
        public UCPlantView PlantView = null;
        public Font lblValInitial;
        public Font lblUnitsInitial;
        /// <summary>
        /// Pointer position from the previous mouse event, in this control's client coordinates;
        /// MouseMove measures its deltas against it.
        /// </summary>
        System.Drawing.Point lastMousePosition;


        public UCPlantSensor()
        {
            InitializeComponent();

            // The designer adds pnlBack before the overlay, so the overlay is raised here to sit
            // on top and catch the mouse.
            this.transparentPanel1.BringToFront();

            // Collapses the bottom max/min strip and shrinks the control by the same height, so
            // the designer size of 354x126 becomes 354x85.
            var ht = pnlBottom.Height;
            pnlBottom.Height = 0;

            this.Height -= ht;

            // Handles are built from the reduced size; at 354x85 the bottom-right handle starts at
            // (346,77).
            UpdateResizeHandles();
            lblValInitial = lblVal.Font;
            lblUnitsInitial = lblUnits.Font;
        }

        /// <summary>
        /// Walks the control tree depth-first and attaches the drag handlers to every descendant;
        /// only the control named transparentPanel1 also gets the Paint handler.
        /// </summary>
        private void WireAllControls(System.Windows.Forms.Control cont)
        {
            foreach (System.Windows.Forms.Control ctl in cont.Controls)
            {
                if (ctl.Name == "transparentPanel1")
                {
                    ctl.Paint += ResizableControl_Paint;
                }

                ctl.MouseDown += ResizableControl_MouseDown;
                ctl.MouseMove += ResizableControl_MouseMove;
                ctl.MouseUp += ResizableControl_MouseUp;

                if (ctl.HasChildren)
                {
                    WireAllControls(ctl);
                }
            }
        }

        /// <summary>
        /// Every change of selection also clears line selection in PlantView, which throws if
        /// PlantView is null.
        /// </summary>
        private void SetSelected(bool sel)
        {
            Selected = sel;
            this.PlantView.UnselectLines();
        }

        public void SetSensor(CSensor l_Sensor)
        {
            mSensor = l_Sensor;
            this.pctColor.BackgroundImage = mSensor.circle;

        }

        public void SetVals()
        {
            // A null or empty custom name falls back to the number, so sensor number 3 shows
            // "Sensor 3".
            this.lblSensor.Text = (mSensor.SensorNewName == null || mSensor.SensorNewName == "") ? "Sensor " + mSensor.SensorNumber : mSensor.SensorNewName;
            this.lblSerial.Text = mSensor.SensorSerialCode;
            this.lblMax.Text = "-";
            this.lblMin.Text = "-";
            // Units come from the wrapper when it exists and its Units is non-null; otherwise they
            // come from SensorUnits.
            this.lblUnits.Text = mSensor.Wrapper?.Units ?? mSensor.SensorUnits;
            this.lblVal.Text = mSensor.ConvertUnits(mSensor.SensorPresValue).ToString(COptions.GetPressureFormat());
        }
        /// <summary>
        /// Re-reads the name and the colour circle and repaints each label at once instead of
        /// waiting for the next paint.
        /// </summary>
        public void CheckImageName()
        {

            this.lblSensor.Text = (mSensor.SensorNewName == null || mSensor.SensorNewName == "") ? "Sensor " + mSensor.SensorNumber : mSensor.SensorNewName;
            this.lblSensor.Refresh();
            this.pctColor.BackgroundImage = mSensor.circle;
            this.pctColor.Refresh();
        }

        public void UpdateLabel()
        {
            // Both branches run the same steps, so any change to one has to be copied into the
            // other.
            if (this.InvokeRequired)
            {
                // Off the UI thread the labels are set through Invoke.
                this.Invoke((MethodInvoker)delegate ()
                {
                    // A NaN reading shows "--.--"; any other value goes through ConvertUnits and
                    // the pressure format.
                    this.lblVal.Text =  double.IsNaN(mSensor.SensorPresValue) ? "--.--" : mSensor.ConvertUnits(mSensor.SensorPresValue).ToString(COptions.GetPressureFormat());
                    this.lblVal.Refresh();
                    // The middle row turns red while the sensor reports no value or a high/low
                    // alarm, and returns to the panel colour otherwise.
                    this.tblMiddle.BackColor = mSensor.NoValueOrInHighLowAlarm
                        ? System.Drawing.Color.Red : System.Drawing.Color.FromArgb(26, 36, 46);
                    this.lblMax.Text = mSensor.ConvertUnits(mSensor.SensorMaxPresValue).ToString(COptions.GetPressureFormat());
                    this.lblMin.Text = mSensor.ConvertUnits(mSensor.SensorMinPresValue).ToString(COptions.GetPressureFormat());
                    if (this.lblUnits.Text != (mSensor.Wrapper?.Units ?? mSensor.SensorUnits))
                    {
                        this.lblUnits.Text = mSensor.Wrapper?.Units ?? mSensor.SensorUnits;
                        this.lblUnits.Refresh();
                    }
                    // Without a wrapper the state falls back to 0. Units and image are only set
                    // and repainted when they differ from what is already shown. The index selects
                    // one of the five images in imgListWifi.
                    if (this.lblWifi.ImageIndex != (mSensor.Wrapper?.State ?? 0))
                    {
                        this.lblWifi.ImageIndex = mSensor.Wrapper?.State ?? 0;
                        this.lblWifi.Refresh();
                    }


                    this.lblMax.Refresh();
                    this.lblMin.Refresh();
                });
            }
            else
            {
                this.lblVal.Text =  double.IsNaN(mSensor.SensorPresValue) ? "--.--" : mSensor.ConvertUnits(mSensor.SensorPresValue).ToString(COptions.GetPressureFormat());
                this.lblVal.Refresh();
                this.tblMiddle.BackColor = mSensor.NoValueOrInHighLowAlarm
    ? System.Drawing.Color.Red : System.Drawing.Color.FromArgb(26, 36, 46);
                this.lblMax.Text = mSensor.ConvertUnits(mSensor.SensorMaxPresValue).ToString(COptions.GetPressureFormat());
                this.lblMin.Text = mSensor.ConvertUnits(mSensor.SensorMinPresValue).ToString(COptions.GetPressureFormat());
                if (this.lblUnits.Text != (mSensor.Wrapper?.Units ?? mSensor.SensorUnits))
                {
                    this.lblUnits.Text = mSensor.Wrapper?.Units ?? mSensor.SensorUnits;
                    this.lblUnits.Refresh();
                }
                if (this.lblWifi.ImageIndex != (mSensor.Wrapper?.State ?? 0))
                {
                    this.lblWifi.ImageIndex = mSensor.Wrapper?.State ?? 0;
                    this.lblWifi.Refresh();
                }



                this.lblMax.Refresh();
                this.lblMin.Refresh();

            }
        }

        /// <summary>
        /// With an 8-pixel handle on a 354x85 control, the handles start at (0,0), (346,0), (0,77)
        /// and (346,77).
        /// </summary>
        public void UpdateResizeHandles()
        {
            int handleSize = 8;
            resizeHandles[0] = new Rectangle(0, 0, handleSize, handleSize);
            resizeHandles[1] = new Rectangle(Width - handleSize, 0, handleSize, handleSize);
            resizeHandles[2] = new Rectangle(0, Height - handleSize, handleSize, handleSize);
            resizeHandles[3] = new Rectangle(Width - handleSize, Height - handleSize, handleSize, handleSize);
        }

        private void ResizableControl_MouseDown(object sender, MouseEventArgs e)
        {

            // With selection disabled, every mouse handler returns at once and the control stays
            // fixed.
            if (!SelectionEnabled) { return; }

            if (e.Button == MouseButtons.Left)
            {
                // Each left press toggles selection, so pressing a selected control clears it; a
                // following drag then sets it again in MouseMove.
                SetSelected(!Selected);
                this.Invalidate();


                // A press inside any corner starts a resize; a press anywhere else starts a move.
                if (resizeHandles[0].Contains(e.Location) ||
                    resizeHandles[1].Contains(e.Location) ||
                    resizeHandles[2].Contains(e.Location) ||
                    resizeHandles[3].Contains(e.Location))
                {
                    isResizing = true;
                }
                else
                {
                    isMoving = true;
                }
                lastMousePosition = e.Location;
            }
            else if(e.Button == MouseButtons.Right)
            {
                // The right button opens the menu at the screen cursor, not at e.Location, which
                // is in client coordinates.
                contextMenuEditSensor.Show(System.Windows.Forms.Cursor.Position);
            }

        }

        private void ResizableControl_MouseMove(object sender, MouseEventArgs e)
        {

            if (!SelectionEnabled) { return; }

            if (isResizing)
            {
                SetSelected(true);
                var diffX = e.X - lastMousePosition.X;
                var diffY = e.Y - lastMousePosition.Y;
                int oldLeft = Left, oldTop = Top;

                // The handle is found from the previous point. For a top-left drag with diffX=5
                // and diffY=-3 from bounds (10,20,300,85), the new bounds are (15,17,295,88), so
                // the opposite corner stays put.
                if (resizeHandles[0].Contains(lastMousePosition))
                {
                    SetBounds(Left + diffX, Top + diffY, Width - diffX, Height - diffY);
                }
                else if (resizeHandles[1].Contains(lastMousePosition))
                {
                    SetBounds(Left, Top + diffY, Width + diffX, Height - diffY);
                }
                else if (resizeHandles[2].Contains(lastMousePosition))
                {
                    SetBounds(Left + diffX, Top, Width - diffX, Height + diffY);
                }
                else if (resizeHandles[3].Contains(lastMousePosition))
                {
                    SetBounds(Left, Top, Width + diffX, Height + diffY);
                }

                // Moving the left or top edge shifts the local origin, so the reference point must
                // be renewed on every step, in the new origin. Otherwise the next delta would be
                // counted twice and the point would leave the handle.
                lastMousePosition = new Point(e.X - (Left - oldLeft), e.Y - (Top - oldTop));
                // Handles are rebuilt for the new size so that later hit tests and the painted
                // handle follow the new edges.
                UpdateResizeHandles();
                this.Invalidate();
            }
            else if (isMoving)
            {
                SetSelected(true);
                // lastMousePosition is not renewed here. Shifting the control by the same delta
                // returns the pointer to the grabbed client point: grabbed at (50,40), a move to
                // (56,40) sets Left += 6, and the next event arrives near (50,40) again.
                var diffX = e.X - lastMousePosition.X;
                var diffY = e.Y - lastMousePosition.Y;

                Left += diffX;
                Top += diffY;
            }
        }

        private void ResizableControl_MouseUp(object sender, MouseEventArgs e)
        {

            if (!SelectionEnabled) { return; }

            // Only a left release ends the drag; releasing the right button after opening the menu
            // leaves the flags as they are.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            isMoving = false;
            isResizing = false;
        }

        public void ResizableControl_Paint(object sender, PaintEventArgs e)
        {
            if (!SelectionEnabled) { return; }

            // Draws the dotted outline inset for the 2-pixel pen, and fills only the bottom-right
            // handle; the other three corners are not painted, although they still accept a
            // resize.
            if (!Selected) { return; }
            using (Pen pen = new Pen(System.Drawing.Color.Green, 2))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 2, Height - 2);
            }

            using (System.Drawing.Brush brush = new SolidBrush(System.Drawing.Color.Green))
            {
                e.Graphics.FillRectangle(brush, resizeHandles[3]);
            }
        }

        private void UCPlantSensor_Load(object sender, EventArgs e)
        {
            // Handles are rebuilt on load because the parent may have resized the control after
            // the constructor ran.
            UpdateResizeHandles();

        }

        /// <summary>
        /// Records hover state and requests a repaint.
        /// </summary>
        private void transparentPanel1_MouseEnter(object sender, EventArgs e)
        {
            mouseIn = true;
            this.Invalidate();
        }

        private void transparentPanel1_MouseLeave(object sender, EventArgs e)
        {
            mouseIn = false;
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing a child removes it from Controls, so the loop on index 0 ends once the
            // collection is empty. Any exception during teardown is swallowed so that base.Dispose
            // still runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                while (this.Controls.Count > 0)
                {
                    this.Controls[0].Dispose();
                }

                this.Controls.Clear();
            }
            catch { }
            base.Dispose(disposing);
        }

        private void transparentPanel1_Click(object sender, EventArgs e)
        {
        }

        private void btnDeleteSensor_Click(object sender, EventArgs e)
        {
            // Only hides the control; it stays in its parent's Controls and keeps its sensor.
            this.Visible = false;

            


        }
    }
}
