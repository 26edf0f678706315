using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace FacebookUtil.Custom_Controls.OwnerDrawnList
{
    /// <summary>
    /// Specifies the state of a control's item.
    /// </summary>
    public enum DrawItemState 
    {
        /// <summary>
        /// No state is specified. The default is present.
        /// </summary>
        None	     = 0,
        /// <summary>
        /// The item is selected.
        /// </summary>
        Selected     = 0x0001,
        /// <summary>
        /// The item is disabled.
        /// </summary>
        Disabled     = 0x0004,
        /// <summary>
        /// The menu item has input focus.
        /// </summary>
        Focus        = 0x0010,
    }

    /// <summary>
    /// Represents the method that will handle the <see cref="OwnerDrawn.DrawItem"/>
    /// event of an <see cref="OwnerDrawn"/> control.
    /// </summary>
    public delegate void DrawItemEventHandler(object sender, DrawItemEventArgs e);

    /// <summary>
    /// Provides data for the <see cref="OwnerDrawn.DrawItem"/> event.
    /// </summary>
    public class DrawItemEventArgs : EventArgs 
    {
        #region Member variables
        /// <summary>
        /// These args hold the graphics and font but never dispose them; the caller keeps
        /// ownership.
        /// </summary>
        Color backColor;
        Color foreColor;
        Font font;
        int index;
        Graphics graphics;
        Rectangle rect;
        DrawItemState state;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawItemEventArgs"/> class.
        /// </summary>
        /// <param name="graphics">The <see cref="Graphics"/> needed to paint the item.</param>
        /// <param name="font">The <see cref="Font"/> assigned to the item being drawn.</param>
        /// <param name="rect">The <see cref="Rectangle"/> structure that represents the bounds of the item being drawn.</param>
        /// <param name="index">The index of the item to be drawn.</param>
        /// <param name="state">The state of the item to be drawn.</param>
        /// <param name="foreColor">The foreground color of the item to be drawn.</param>
        /// <param name="backColor">The background color of the item to be drawn.</param>
        public DrawItemEventArgs(Graphics graphics, Font font, Rectangle rect, int index, DrawItemState state, Color foreColor, Color backColor) {
            this.graphics  = graphics;
            this.font      = font;
            this.rect      = rect;
            this.index     = index;
            this.state     = state;
            this.foreColor = foreColor;
            this.backColor = backColor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawItemEventArgs"/> class.
        /// </summary>
        /// <param name="graphics">The <see cref="Graphics"/> needed to paint the item.</param>
        /// <param name="font">The <see cref="Font"/> assigned to the item being drawn.</param>
        /// <param name="rect">The <see cref="Rectangle"/> structure that represents the bounds of the item being drawn.</param>
        /// <param name="index">The index of the item to be drawn.</param>
        /// <param name="state">The state of the item to be drawn.</param>
        public DrawItemEventArgs(Graphics graphics, Font font, Rectangle rect, int index, DrawItemState state) {
            this.graphics  = graphics;
            this.font      = font;
            this.rect      = rect;
            this.index     = index;
            this.state     = state;
            // The short constructor takes the system text and window colors.
            this.foreColor = SystemColors.ControlText;
            this.backColor = SystemColors.Window;
        }

        /// <summary>
        /// Gets the rectangle that represents the bounds of the item that is being drawn.
        /// </summary>
        /// <value>
        /// The <see cref="Rectangle"/> that represents the bounds of the item that is being drawn.
        /// </value>
        public Rectangle Bounds 
        {
            // Rectangle is a struct, so callers get a copy, and changing it does not alter the
            // stored bounds.
            get { 
                return rect; 
            }
        }

        /// <summary>
        /// Draws the background of the item that is to be drawn.
        /// </summary>
        public virtual void DrawBackground() 
        {
            Brush brush;
            // Only a state exactly equal to Selected gets the highlight. Selected combined with
            // Focus or Disabled is filled with backColor, because this compares with == rather
            // than testing the bit.
            if (state == DrawItemState.Selected) {
                brush = new SolidBrush(SystemColors.Highlight);
            } else {
                brush = new SolidBrush(this.backColor);
            }
            // Bounds (0, 0, 100, 30) become (1, 0, 100, 29) here, and (1, 1, 100, 29) after the
            // shift below. This leaves the top pixel row and left column unpainted.
            Rectangle rect = new Rectangle(this.rect.X+1, this.rect.Y, this.rect.Width, this.rect.Height-1);
            rect.Y += 1;
            graphics.FillRectangle(brush, rect);

            brush.Dispose();
        }

        public virtual void DrawBackground(Color color)
        {
            // Same fill geometry as DrawBackground(), using the given color regardless of State.
            Brush brush = new SolidBrush(color);
            Rectangle rect = new Rectangle(this.rect.X + 1, this.rect.Y, this.rect.Width, this.rect.Height - 1);
            rect.Y += 1;
            graphics.FillRectangle(brush, rect);

            brush.Dispose();
        }

        /// <summary>
        /// Draws a focus rectangle around the bounds of the item that is to be drawn.
        /// </summary>
        public virtual void DrawFocusRectangle() 
        {
            // Bounds (0, 0, 100, 30) shrink to (1, 0, 97, 30). DrawRectangle covers width + 1
            // pixels, so the outline runs from x = 1 to x = 98.
            Rectangle rect = this.rect;
            rect.Width -= 1;
            rect.Inflate(-1, 0);

            using (Pen pen = new Pen(SystemColors.Highlight))
                graphics.DrawRectangle(pen, rect);
        }

        /// <summary>
        /// Gets the state of the item that is to be drawn.
        /// </summary>
        /// <value>
        /// A combination of values from the <see ctype="DrawItemState"/> enumeration that represents the current state of the item that is being drawn.
        /// </value>
        public DrawItemState State 
        {
            get { 
                return state; 
            }
        }

        /// <summary>
        /// Gets the <see ctype="Graphics"/> used to paint the item.
        /// </summary>
        /// <value>
        /// The <see ctype="Graphics"/> being used to draw the item.
        /// </value>
        public Graphics Graphics
        {
            get { 
                return graphics; 
            }
        }

        /// <summary>
        /// Gets the index of the item to be drawn.
        /// </summary>
        /// <value>
        /// The zero-based index of the item to be drawn.
        /// </value>
        public int Index
        {
            get { 
                return index; 
            }
        }
 
        /// <summary>
        /// Gets the font assigned to the item being drawn.
        /// </summary>
        /// <value>
        /// The <see ctype="Font"/> object used to draw the text of the item.
        /// </value>
        public Font Font
        {
            get { 
                return font; 
            }
        }

        /// <summary>
        /// Gets the background color of the item being drawn.
        /// </summary>
        /// <value>
        /// The background <see ctype="Color"/> of the item being drawn.
        /// </value>
        public Color BackColor
        {
            get { 
                return backColor; 
            }
        }

        /// <summary>
        /// Gets the foreground color of the item being drawn.
        /// </summary>
        /// <value>
        /// The foreground <see ctype="Color"/> of the item being drawn.
        /// </value>
        public Color ForeColor
        {
            get {
                return foreColor;
            }
        }
    }

    /// <summary>
    /// A list whose rows a derived class paints into OffScreen. The scroll bar shows when the rows
    /// outgrow the control; the arrow keys and a tap move the selection.
    /// </summary>
    public class OwnerDrawnList : Control
    {
        private readonly ArrayList items = new ArrayList();
        private readonly VScrollBar vScrollBar = new VScrollBar();
        private Bitmap offScreen;
        private int itemHeight = 20;
        private int selectedIndex = -1;

        public OwnerDrawnList()
        {
            vScrollBar.Dock = DockStyle.Right;
            vScrollBar.Visible = false;
            vScrollBar.ValueChanged += delegate { Invalidate(); };
            Controls.Add(vScrollBar);
        }

        public ArrayList Items
        {
            get { return items; }
        }

        public int ItemHeight
        {
            get { return itemHeight; }
            set { itemHeight = value; UpdateScrollBar(); }
        }

        public VScrollBar VScrollBar
        {
            get { return vScrollBar; }
        }

        /// <summary>
        /// Rows that fit in the control from the scroll position, no more than the items left.
        /// </summary>
        public int DrawCount
        {
            get { return Math.Min(RowsThatFit, items.Count - vScrollBar.Value); }
        }

        private int RowsThatFit
        {
            get { return Math.Max(1, ClientSize.Height / itemHeight); }
        }

        public Bitmap OffScreen
        {
            get
            {
                if (offScreen == null || offScreen.Size != ClientSize)
                {
                    if (offScreen != null)
                        offScreen.Dispose();
                    offScreen = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
                }
                return offScreen;
            }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                EnsureVisible(value);
            }
        }

        /// <summary>
        /// Scrolls so that the row at index is on screen.
        /// </summary>
        public void EnsureVisible(int index)
        {
            UpdateScrollBar();
            if (index < vScrollBar.Value)
                vScrollBar.Value = Math.Max(0, index);
            else if (index >= vScrollBar.Value + RowsThatFit)
                vScrollBar.Value = Math.Min(vScrollBar.Maximum, index - RowsThatFit + 1);
            Invalidate();
        }

        private void UpdateScrollBar()
        {
            int hidden = items.Count - RowsThatFit;
            vScrollBar.Visible = hidden > 0;
            vScrollBar.Minimum = 0;
            vScrollBar.LargeChange = 1;
            vScrollBar.Maximum = Math.Max(0, hidden);
            if (vScrollBar.Value > vScrollBar.Maximum)
                vScrollBar.Value = vScrollBar.Maximum;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && selectedIndex < items.Count - 1)
                SelectedIndex = selectedIndex + 1;
            else if (e.KeyCode == Keys.Up && selectedIndex > 0)
                SelectedIndex = selectedIndex - 1;
            base.OnKeyDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int index = vScrollBar.Value + e.Y / itemHeight;
            if (index < items.Count)
                SelectedIndex = index;
        }
    }
}
