using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
    /// <summary>
    /// Class used for entering an angle.
    /// </summary>
    public partial class AngleEntryControl : UserControl
    {
        #region private fields

        /// <summary>
        /// Current angle in degrees. Dragging yields whole degrees from 0 to 360, but typed text
        /// can hold any float, including negatives or values over 360.
        /// </summary>
        private float angle;
        private float snap;
        /// <summary>
        /// Set while this control writes the text box itself, so the TextChanged handler does not
        /// parse the text back and raise AngleChanged a second time.
        /// </summary>
        private bool working;
        private bool dragging;
        private bool useChanging;

        #endregion

        #region public properties and events

        /// <summary>
        /// Event occurs when the angle is changing,
        /// this event occurs when the parent allows UseChanging
        /// occuring.
        /// </summary>
        public event EventHandler AngleChanging;

        /// <summary>
        /// Event occurs when the angle has been changed,
        /// changed occurs when the mouse is released from
        /// the control.
        /// </summary>
        public event EventHandler AngleChanged;

        /// <summary>
        /// Determines if the control regularly hooks
        /// into the AngleChanging event rather than
        /// the AngleChanged event.
        /// </summary>
        public bool UseChanging
        {
            get { return this.useChanging; }
            set { this.useChanging = value; }
        }

        /// <summary>
        /// The angle to display
        /// </summary>
        public float Angle
        {
            get { return this.angle; }
            // Setting Angle from code raises no events, and snap is not applied.
            set
            {
                this.angle = value;
                this.working = true;
                this.uxAngleTextBox.Text = this.angle.ToString(System.Globalization.CultureInfo.CurrentCulture);
                this.uxAnglePanel.Invalidate();
                this.working = false;
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Constructor for AngleEntryControl
        /// </summary>
        public AngleEntryControl()
        {
            this.InitializeComponent();
            // The dial starts with an 11.25 degree snap, and that menu item is shown checked.
            this.SetSnap(11.25f, this.ux1125ToolStripMenuItem);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Called when the angle has changed
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnAngleChanged(EventArgs e)
        {
            if (this.AngleChanged != null)
            {
                this.AngleChanged(this, e);
            }
        }

        /// <summary>
        /// Called when the angle is changing
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnAngleChanging(EventArgs e)
        {
            if (this.AngleChanging != null)
            {
                this.AngleChanging(this, e);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Determines the angle based on a mouse location
        /// </summary>
        /// <param name="x">The x co-ordinate of the mouse</param>
        /// <param name="y">The y co-ordinate of the mouse</param>
        private void GetAngle(int x,
                              int y)
        {
            // A disabled dial ignores the mouse, so neither the angle nor the events change.
            if (this.uxAnglePanel.Enabled)
            {
                int width, height, centreX, centreY;
                float distanceX, distanceY, distance, cosTheta;
                Rectangle rect = this.uxAnglePanel.ClientRectangle;
                width = rect.Width;
                height = this.uxAnglePanel.ClientRectangle.Height;

                // Screen y grows downward, so angles grow clockwise from the positive x axis. This
                // matches how the paint handler draws the pointer.
                centreX = width >> 1;
                centreY = height >> 1;
                distanceX = x - centreX;
                distanceY = y - centreY;
                distance = (float)System.Math.Sqrt(distanceX * distanceX + distanceY * distanceY);
                // A click exactly on the centre has no direction and gives 0.
                if (distance > 0)
                {
                    cosTheta = distanceX / distance;
                    // When the point is on or below the centre, acos alone gives 0 to 180 degrees.
                    // When it is above, acos(-cos) plus pi gives 180 to 360, so the result is
                    // never negative.
                    if (distanceX >= 0 && distanceY >= 0)
                    {
                        //angle = 0 - 90 (0 - Pi / 2)
                        this.angle = (float)System.Math.Acos(cosTheta);
                    }
                    else if (distanceX < 0 && distanceY >= 0)
                    {
                        //angle = 90 - 180 (Pi / 2 - Pi)
                        this.angle = (float)System.Math.Acos(cosTheta);
                    }
                    else if (distanceX <= 0 && distanceY < 0)
                    {
                        //angle = -180 - -90 (-Pi - -Pi / 2), (Pi - 3 Pi / 2)
                        this.angle = (float)(System.Math.Acos(-cosTheta) + System.Math.PI);
                    }
                    else if (distanceX > 0 && distanceY < 0)
                    {
                        //angle = -90 - 0 (-Pi / 2 - 0), (3 Pi / 2 - 2 Pi)
                        this.angle = (float)(System.Math.Acos(-cosTheta) + System.Math.PI);
                    }
                }
                else
                {
                    this.angle = 0;
                }
                this.angle = (float)(360 * this.angle / (System.Math.PI * 2.0));
                // Rounds to the nearest whole degree. This relies on the value being non-negative,
                // because the int cast truncates toward zero.
                this.angle = (int)(this.angle + 0.5f);
                
                if (this.snap > 0)
                {
                        // Rounds to the nearest multiple of the snap step. For example, 100 with a
                        // 22.5 step gives 4.44 + 0.5 = 4.94, which truncates to 4, so the angle
                        // becomes 90.
                        this.angle = (int)(this.angle / this.snap + 0.5f) * this.snap;
                }

                this.working = true;
                this.uxAngleTextBox.Text = this.angle.ToString(System.Globalization.CultureInfo.CurrentCulture);
                this.uxAnglePanel.Invalidate();
                this.working = false;
                // With UseChanging, moves raise only AngleChanging. Without it, every move raises
                // AngleChanged. In both cases mouse-up raises AngleChanged once more.
                if (this.useChanging)
                {
                    this.OnAngleChanging(System.EventArgs.Empty);
                }
                else
                {
                    this.OnAngleChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Sets the angle increment for the angle entry control
        /// </summary>
        /// <param name="val">The angle size</param>
        /// <param name="item">ToolStrip pressed to set the Checked value</param>
        private void SetSnap(float val,
                             ToolStripMenuItem item)
        {
            this.snap = val;

            // Each item in the menu strip is cast to ToolStripMenuItem, so the strip must hold
            // only menu items.
            foreach (ToolStripMenuItem curr in this.uxAngleEntryContextMenuStrip.Items)
            {
                // Only the given item ends up checked. Passing null clears every check mark.
                curr.Checked = (curr == item);
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Fills in the angle text box with the current angle
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">EventArgs</param>
        private void AngleEntry_Load(object sender,
                                     System.EventArgs e)
        {
            // Text that already matches raises no TextChanged. Other text is parsed back by the
            // handler, which then raises AngleChanged.
            this.uxAngleTextBox.Text = this.angle.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Paints the angle, rotating the circle on the panel
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">PaintEventArgs</param>
        private void uxAnglePanel_Paint(object sender,
                                        PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // A disabled panel shows only a blank background and the border.
            if (!this.uxAnglePanel.Enabled)
            {
                using (Brush brush = new SolidBrush(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window)))
                {
                    g.FillRectangle(brush, this.uxAnglePanel.ClientRectangle);
                }
            }
            else
            {
                using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White))
                {
                    using (System.Drawing.Brush brush2 = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
                    {
                        g.FillRectangle(brush, this.uxAnglePanel.ClientRectangle);

                        int width, height, centreX, centreY, diameterX, diameterY, circleRadius;
                        Rectangle rect = this.uxAnglePanel.ClientRectangle;
                        width = rect.Width;
                        height = this.uxAnglePanel.ClientRectangle.Height;
                        centreX = width >> 1;
                        centreY = height >> 1;
                        diameterX = (int)(width * 0.9f);
                        diameterY = (int)(height * 0.9f);
                        // The radius is half of 90% of the smaller side. For a 150x129 panel that
                        // is min(135, 116) / 2 = 58.
                        circleRadius = (int)((System.Math.Min(diameterX, diameterY) / 2.0f));

                        using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black))
                        {
                            int lineX, lineY;

                            // Converts degrees to radians. At 90 degrees cos is 0 and sin is 1, so
                            // the pointer points straight down.
                            lineX = centreX + (int)(circleRadius * (float)System.Math.Cos((double)(this.angle / 360.0f * 2.0f * (float)System.Math.PI)));
                            lineY = centreY + (int)(circleRadius * (float)System.Math.Sin((double)(this.angle / 360.0f * 2.0f * (float)System.Math.PI)));

                            g.DrawEllipse(pen, centreX - circleRadius, centreY - circleRadius, circleRadius * 2, circleRadius * 2);
                            g.DrawLine(pen, centreX, centreY, lineX, lineY);
                            // A 5x5 dot centred on the pointer tip.
                            g.FillEllipse(brush2, lineX - 2, lineY - 2, 5, 5);
                            g.DrawLine(pen, centreX - 5, centreY, centreX + 5, centreY);
                            g.DrawLine(pen, centreX, centreY - 5, centreX, centreY + 5);
                        }
                    }
                }
            }
            using (Pen pen2 = new Pen(System.Drawing.Color.LightBlue))
            {
                // Width and height minus one keep the right and bottom edges inside the client
                // area.
                g.DrawRectangle(pen2, 0, 0, this.uxAnglePanel.Width - 1, this.uxAnglePanel.Height - 1);
            }
        }

        /// <summary>
        /// Called when the mouse is pressed on the Angle Panel
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">MouseEventArgs</param>
        private void uxAnglePanel_MouseDown(object sender,
                                            MouseEventArgs e)
        {
            // Only the left button drags. The right button is left to open the snap menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.dragging = true;
                this.GetAngle(e.X, e.Y);
            }
        }

        /// <summary>
        /// Called when the mouse is moved on the Angle Panel
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">MouseEventArgs</param>
        private void uxAnglePanel_MouseMove(object sender,
                                            MouseEventArgs e)
        {
            if (this.dragging)
            {
                this.GetAngle(e.X, e.Y);
            }
        }

        /// <summary>
        /// Called when the mouse is released on the Angle Panel
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">MouseEventArgs</param>
        private void uxAnglePanel_MouseUp(object sender,
                                          MouseEventArgs e)
        {
            if (this.dragging)
            {
                this.dragging = false;
                // Raised only for a drag that started on this panel, even if the button is
                // released outside it.
                this.OnAngleChanged(System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called when the Angle Text Box is changed
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">EventArgs</param>
        private void uxAngleTextBox_TextChanged(object sender,
                                                EventArgs e)
        {
            if (!this.working)
            {
                // When the parse fails, for example on empty text or a lone minus sign, angle
                // becomes 0. Typed values are neither snapped nor wrapped.
                float.TryParse(this.uxAngleTextBox.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out this.angle);
                this.uxAnglePanel.Invalidate();
                this.OnAngleChanged(System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Resets the angle to zero when the reset button is pushed.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">EventArgs</param>
        private void uxResetAngleButton_Click(object sender,
                                              EventArgs e)
        {
            // The setter suppresses TextChanged, so AngleChanged has to be raised here to get
            // exactly one notification.
            this.Angle = 0.0f;
            this.OnAngleChanged(System.EventArgs.Empty);
        }

        /// <summary>
        /// Sets the snap amount for the angle entry
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">EventArgs</param>
        private void uxSnapToolStripMenuItem_Click(object sender,
                                                   System.EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The Tag holds the step in degrees as a string. A Tag of "0" turns snapping off.
            this.SetSnap(System.Convert.ToSingle(item.Tag, System.Globalization.CultureInfo.InvariantCulture), item);
        }

        #endregion

        private void AngleEntryControl_SizeChanged(object sender, EventArgs e)
        {
            // The dial's size and centre depend on the panel size, so the control is redrawn on
            // resize.
            this.Invalidate(true);
        }

    }
}
