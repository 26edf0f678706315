// Stand-in for the StedySoft Sense SDK, the phone's Sense-style list library, which no registry
// serves. Written from the project's callers: a Windows Forms list that lays its rows one under
// another, scrolls, opens a More row's children as a page and goes back, with only the members
// the project uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;

namespace StedySoft.SenseSDK
{
    public enum ItemStatus { Off, On }

    public enum SenseMessageBoxButtons { OK, YesNo, DismissOnly }

    /// <summary>A list of rows; a More row's children become the page, ShowParent goes back.</summary>
    public class SenseListControl : Control
    {
        public interface ISenseListItem
        {
            Rectangle ClientRectangle { get; }
        }

        public delegate void BeforeShowItemChildrenHandler(ISenseListItem Sender, ref bool Cancel);
        public delegate void HideItemChildrenHandler(ISenseListItem Sender);

        public event BeforeShowItemChildrenHandler OnBeforeShowItemChildren;
        public event HideItemChildrenHandler OnHideItemChildren;

        private List<SensePanelBase> _top = new List<SensePanelBase>();
        private List<SensePanelBase> _page;
        private readonly Stack<SensePanelMoreItem> _parents = new Stack<SensePanelMoreItem>();
        private int _scroll;
        private int _dragY = -1;
        private bool _updating;

        public float Velocity;
        public ISenseListItem FocusedItem;

        public SenseListControl()
        {
            _page = _top;
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        public int TopIndex
        {
            get { return 0; }
            set { _scroll = 0; Relayout(); }
        }

        public void AddItem(SensePanelBase item)
        {
            _page.Add(item);
            Relayout();
        }

        public void Clear()
        {
            foreach (SensePanelBase item in _page)
                Detach(item);
            _page.Clear();
            Relayout();
        }

        public void BeginUpdate() { _updating = true; }

        public void EndUpdate() { _updating = false; Relayout(); }

        public void ScrollList(int delta)
        {
            _scroll -= delta;
            Relayout();
        }

        public void ShowParent()
        {
            if (_parents.Count == 0)
                return;
            SensePanelMoreItem more = _parents.Pop();
            ShowPage(_parents.Count == 0 ? _top : _parents.Peek().Children);
            if (OnHideItemChildren != null)
                OnHideItemChildren(more);
        }

        internal void ShowChildren(SensePanelMoreItem more)
        {
            bool cancel = false;
            if (OnBeforeShowItemChildren != null)
                OnBeforeShowItemChildren(more, ref cancel);
            if (cancel)
                return;
            more.RaiseClick();
            _parents.Push(more);
            ShowPage(more.Children);
        }

        /// <summary>Takes the rows of the shown page off the list and shows another from its top.</summary>
        private void ShowPage(List<SensePanelBase> page)
        {
            foreach (SensePanelBase item in _page)
                Detach(item);
            _page = page;
            _scroll = 0;
            Relayout();
        }

        private void Detach(SensePanelBase item)
        {
            if (item.Hosted != null && item.Hosted.Parent == this)
                Controls.Remove(item.Hosted);
        }

        internal void Relayout()
        {
            if (_updating)
                return;
            int total = 0;
            foreach (SensePanelBase item in _page)
                if (item.Visible) total += item.Height;
            _scroll = Math.Max(0, Math.Min(_scroll, total - Height));
            int y = -_scroll;
            foreach (SensePanelBase item in _page)
            {
                item.Owner = this;
                item.Bounds = new Rectangle(0, y, Width, item.Visible ? item.Height : 0);
                if (item.Hosted != null)
                {
                    if (item.Hosted.Parent != this)
                        Controls.Add(item.Hosted);
                    item.Hosted.Visible = item.Visible;
                    item.Hosted.Enabled = item.Enabled;
                    item.Hosted.Bounds = item.HostedBounds();
                }
                if (item.Visible) y += item.Height;
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (SensePanelBase item in _page)
                if (item.Visible && item.Bounds.IntersectsWith(e.ClipRectangle))
                    item.OnRender(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _dragY = e.Y;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragY >= 0 && e.Button == MouseButtons.Left && Math.Abs(e.Y - _dragY) > 8)
            {
                ScrollList(e.Y - _dragY);
                _dragY = -2 - e.Y;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool dragged = _dragY < -1;
            _dragY = -1;
            if (dragged)
                return;
            foreach (SensePanelBase item in _page.ToArray())
            {
                if (item.Visible && item.Bounds.Contains(e.Location))
                {
                    FocusedItem = item;
                    if (item.Enabled)
                        item.Tap();
                    Invalidate();
                    return;
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollList(e.Delta / 4);
        }
    }

    /// <summary>A title strip.</summary>
    public class SenseHeaderControl : Control
    {
        public SenseHeaderControl()
        {
            Height = 30;
            BackColor = Color.FromArgb(59, 89, 152);
            ForeColor = Color.White;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, brush, 6, (Height - Font.Height) / 2);
        }
    }

    /// <summary>One row of a SenseListControl, painted by the list.</summary>
    public class SensePanelBase : SenseListControl.ISenseListItem, IDisposable
    {
        public delegate void ClickEventHandler(object Sender);
        public event ClickEventHandler OnClick;

        internal SenseListControl Owner;
        internal Rectangle Bounds;
        internal Control Hosted;
        private int _height = 50;
        private bool _visible = true;
        private bool _enabled = true;
        private bool _showSeparator = true;

        public object Tag;

        public Rectangle ClientRectangle { get { return Bounds; } }

        public int Height { get { return _height; } set { _height = value; Changed(); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; Changed(); } }
        public bool ShowSeparator { get { return _showSeparator; } set { _showSeparator = value; Changed(); } }

        protected void Changed()
        {
            if (Owner != null)
                Owner.Relayout();
        }

        internal virtual Rectangle HostedBounds()
        {
            return new Rectangle(Bounds.Left + 6, Bounds.Top + 20, Bounds.Width - 12, Bounds.Height - 24);
        }

        internal virtual void Tap()
        {
            RaiseClick();
        }

        internal void RaiseClick()
        {
            if (OnClick != null)
                OnClick(this);
        }

        protected void DrawText(Graphics g, string text, Font font, Color color, Rectangle rect, StringAlignment align)
        {
            using (Brush brush = new SolidBrush(_enabled ? color : Color.Gray))
            using (StringFormat format = new StringFormat { Alignment = align })
                g.DrawString(text ?? "", font, brush, rect, format);
        }

        /// <summary>The small label line at the top of a row.</summary>
        protected void DrawLabel(Graphics g, string label)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
                DrawText(g, label, font, Color.Black, new Rectangle(Bounds.Left + 6, Bounds.Top + 2, Bounds.Width - 12, 18), StringAlignment.Near);
        }

        public virtual void OnRender(Graphics g)
        {
            if (_showSeparator)
                g.DrawLine(Pens.LightGray, Bounds.Left, Bounds.Bottom - 1, Bounds.Right, Bounds.Bottom - 1);
        }

        public virtual void Dispose()
        {
            if (Hosted != null)
                Hosted.Dispose();
        }
    }

    /// <summary>A row with a primary and a secondary line and an optional thumbnail.</summary>
    public class SensePanelItem : SensePanelBase
    {
        private string _primary = "";
        private string _secondary = "";
        private Image _thumbnail;

        public SenseFont.PanelTextLineHeight PrimaryTextLineHeight;
        public SenseFont.PanelTextAlignment PrimaryTextAlignment;
        public SenseFont.PanelTextAlignment SecondaryTextAlignment;

        public string PrimaryText { get { return _primary; } set { _primary = value; Changed(); } }
        public string SecondaryText { get { return _secondary; } set { _secondary = value; Changed(); } }
        public Image Thumbnail { get { return _thumbnail; } set { _thumbnail = value; Changed(); } }

        public override void OnRender(Graphics g)
        {
            base.OnRender(g);
            int left = Bounds.Left + 6;
            if (_thumbnail != null)
            {
                g.DrawImage(_thumbnail, left, Bounds.Top + 4, 32, 32);
                left += 38;
            }
            Rectangle rect = new Rectangle(left, Bounds.Top + 2, Bounds.Right - left - 4, Bounds.Height - 2);
            using (Font bold = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
                DrawText(g, _primary, bold, Color.Black, rect, (StringAlignment)PrimaryTextAlignment);
            rect.Y += 18;
            rect.Height -= 18;
            using (Font small = new Font(FontFamily.GenericSansSerif, 8f))
                DrawText(g, _secondary, small, Color.DimGray, rect, (StringAlignment)SecondaryTextAlignment);
        }
    }

    /// <summary>A row that opens its Children as a page of the list.</summary>
    public class SensePanelMoreItem : SensePanelItem
    {
        public List<SensePanelBase> Children = new List<SensePanelBase>();

        internal override void Tap()
        {
            Owner.ShowChildren(this);
        }

        public override void OnRender(Graphics g)
        {
            base.OnRender(g);
            using (Font font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
                DrawText(g, ">", font, Color.Gray, new Rectangle(Bounds.Right - 24, Bounds.Top + 12, 20, 24), StringAlignment.Near);
        }
    }

    /// <summary>A section title.</summary>
    public class SensePanelDividerItem : SensePanelBase
    {
        private string _text = "";

        public SensePanelDividerItem()
        {
            Height = 24;
            ShowSeparator = false;
        }

        public string Text { get { return _text; } set { _text = value; Changed(); } }

        public override void OnRender(Graphics g)
        {
            g.FillRectangle(Brushes.Gainsboro, Bounds);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
                DrawText(g, _text, font, Color.Black, new Rectangle(Bounds.Left + 6, Bounds.Top + 4, Bounds.Width - 12, Bounds.Height - 4), StringAlignment.Near);
        }
    }

    /// <summary>A row with a check box; a tap toggles Status.</summary>
    public class SensePanelCheckboxItem : SensePanelItem
    {
        public delegate void StatusEventHandler(object Sender, ItemStatus Status);
        public event StatusEventHandler OnStatusChanged;

        private ItemStatus _status = ItemStatus.Off;

        public ItemStatus Status
        {
            get { return _status; }
            set
            {
                if (_status == value)
                    return;
                _status = value;
                Changed();
                if (OnStatusChanged != null)
                    OnStatusChanged(this, value);
            }
        }

        internal override void Tap()
        {
            Status = _status == ItemStatus.On ? ItemStatus.Off : ItemStatus.On;
            RaiseClick();
        }

        public override void OnRender(Graphics g)
        {
            base.OnRender(g);
            Rectangle box = new Rectangle(Bounds.Right - 26, Bounds.Top + (Bounds.Height - 18) / 2, 18, 18);
            g.DrawRectangle(Pens.Black, box);
            if (_status == ItemStatus.On)
                g.FillRectangle(Brushes.ForestGreen, Rectangle.Inflate(box, -4, -4));
        }
    }

    /// <summary>A row with a number between Minimum and Maximum.</summary>
    public class SensePanelNumericItem : SensePanelItem
    {
        public delegate void ValueChangedEventHandler(object Sender, int Value);
        public event ValueChangedEventHandler OnValueChanged;

        private readonly NumericUpDown _box = new NumericUpDown();
        private int _minimum;
        private int _maximum = 100;

        public SensePanelNumericItem()
        {
            Hosted = _box;
            _box.ValueChanged += delegate
            {
                if (OnValueChanged != null)
                    OnValueChanged(this, (int)_box.Value);
            };
        }

        public int Minimum { get { return _minimum; } set { _minimum = value; _box.Minimum = value; Value = Value; } }
        public int Maximum { get { return _maximum; } set { _maximum = value; _box.Maximum = value; Value = Value; } }

        public int Value
        {
            get { return (int)_box.Value; }
            set { _box.Value = Math.Max(_minimum, Math.Min(_maximum, value)); }
        }

        internal override Rectangle HostedBounds()
        {
            return new Rectangle(Bounds.Right - 70, Bounds.Top + 10, 64, 24);
        }
    }

    /// <summary>A row with a drop-down list of Items.</summary>
    public class SensePanelComboItem : SensePanelBase
    {
        public delegate void SelectedIndexChangedEventHandler(object Sender, int Index);
        public event SelectedIndexChangedEventHandler OnSelectedIndexChanged;

        public class Item
        {
            public string Text;
            public object Value;

            public Item(string text, object value)
            {
                Text = text;
                Value = value;
            }

            public override string ToString() { return Text; }
        }

        public class ItemCollection
        {
            private readonly ComboBox _box;

            internal ItemCollection(ComboBox box) { _box = box; }

            public int Count { get { return _box.Items.Count; } }
            public Item this[int index] { get { return (Item)_box.Items[index]; } }
            public void Add(Item item) { _box.Items.Add(item); }
            public void Insert(int index, Item item) { _box.Items.Insert(index, item); }
            public void RemoveAt(int index) { _box.Items.RemoveAt(index); }
        }

        private readonly ComboBox _box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private string _label = "";

        public readonly ItemCollection Items;

        public SensePanelComboItem()
        {
            Hosted = _box;
            Items = new ItemCollection(_box);
            _box.SelectedIndexChanged += delegate
            {
                if (OnSelectedIndexChanged != null)
                    OnSelectedIndexChanged(this, _box.SelectedIndex);
            };
        }

        public string LabelText { get { return _label; } set { _label = value; Changed(); } }

        public int SelectedIndex
        {
            get { return _box.SelectedIndex; }
            set { _box.SelectedIndex = value; }
        }

        public Item SelectedItem { get { return (Item)_box.SelectedItem; } }

        public object SelectedValue
        {
            get { return SelectedItem == null ? null : SelectedItem.Value; }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                    if (object.Equals(Items[i].Value, value))
                        SelectedIndex = i;
            }
        }

        public override void OnRender(Graphics g)
        {
            base.OnRender(g);
            DrawLabel(g, _label);
        }
    }

    /// <summary>A row with a label and a button; a tap raises OnClick.</summary>
    public class SensePanelButtonItem : SensePanelBase
    {
        private string _text = "";
        private string _label = "";

        public string Text { get { return _text; } set { _text = value; Changed(); } }
        public string LabelText { get { return _label; } set { _label = value; Changed(); } }

        public override void OnRender(Graphics g)
        {
            base.OnRender(g);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                DrawLabel(g, _label);
                Rectangle button = new Rectangle(Bounds.Left + 6, Bounds.Top + 20, Bounds.Width - 12, Math.Max(8, Bounds.Height - 24));
                g.FillRectangle(Brushes.WhiteSmoke, button);
                g.DrawRectangle(Pens.DarkGray, button);
                DrawText(g, _text, font, Color.Black, button, StringAlignment.Center);
            }
        }
    }

    /// <summary>A row with a label and a text box.</summary>
    public class SensePanelTextboxItem : SensePanelBase
    {
        private readonly TextBox _box = new TextBox();
        private string _label = "";

        public SensePanelTextboxItem()
        {
            Hosted = _box;
            _box.GotFocus += delegate { if (Owner != null) Owner.FocusedItem = this; };
        }

        public string LabelText { get { return _label; } set { _label = value; Changed(); } }
        public string Text { get { return _box.Text; } set { _box.Text = value; } }
        public bool ReadOnly { get { return _box.ReadOnly; } set { _box.ReadOnly = value; } }
        public bool Multiline { get { return _box.Multiline; } set { _box.Multiline = value; } }
        public ScrollBars ScrollBars { get { return _box.ScrollBars; } set { _box.ScrollBars = value; } }

        public event EventHandler TextChanged { add { _box.TextChanged += value; } remove { _box.TextChanged -= value; } }
        public event EventHandler GotFocus { add { _box.GotFocus += value; } remove { _box.GotFocus -= value; } }

        internal override void Tap()
        {
            _box.Focus();
        }

        public override void OnRender(Graphics g)
        {
            base.OnRender(g);
            DrawLabel(g, _label);
        }
    }

    /// <summary>A text box in the Sense look.</summary>
    public class SenseTextboxControl : TextBox
    {
    }

    /// <summary>A check box control; a click toggles Status.</summary>
    public class SenseCheckboxControl : CheckBox
    {
        public ItemStatus Status
        {
            get { return Checked ? ItemStatus.On : ItemStatus.Off; }
            set { Checked = value == ItemStatus.On; }
        }
    }

    /// <summary>SenseAPIs as the library's own pages name it, beside the namespace of that name.</summary>
    public static class SenseAPIs
    {
        public static class SenseMessageBox
        {
            public static DialogResult Show(string text, string caption, SenseMessageBoxButtons buttons)
            {
                return DrawingCE.SenseAPIs.SenseMessageBox.Show(text, caption, buttons);
            }
        }
    }

    /// <summary>A form drawn over the screen in a dark, see-through colour.</summary>
    public class ITranslucentForm : Form
    {
        public ITranslucentForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.FromArgb(32, 32, 32);
            Opacity = 0.9;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(480, 640);
        }
    }
}

namespace StedySoft.SenseSDK.DrawingCE
{
    /// <summary>The screen's size, read from this machine's primary screen.</summary>
    public static class Resolution
    {
        public static int ScreenWidth { get { return Screen.PrimaryScreen.Bounds.Width; } }
        public static bool ScreenIsVGA { get { return ScreenWidth >= 480; } }
    }
}

namespace StedySoft.SenseSDK.DrawingCE.SenseAPIs
{
    public static class SenseFont
    {
        public enum PanelTextLineHeight { Small, Medium, Large }

        // Values follow StringAlignment, so a row can draw with a cast.
        public enum PanelTextAlignment { Left, Center, Right }
    }

    /// <summary>The device's soft keyboard hook: nothing to hook here.</summary>
    public static class SIP
    {
        public static void Enable(IntPtr handle)
        {
        }
    }

    /// <summary>A modal message box returning the button pressed.</summary>
    public static class SenseMessageBox
    {
        public static DialogResult Show(string text, string caption, SenseMessageBoxButtons buttons)
        {
            using (Form box = new Form())
            {
                box.Text = caption;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.StartPosition = FormStartPosition.CenterScreen;
                box.ClientSize = new Size(300, 140);
                box.Controls.Add(new Label { Text = text, Bounds = new Rectangle(10, 10, 280, 80) });
                if (buttons == SenseMessageBoxButtons.YesNo)
                {
                    AddButton(box, "Yes", DialogResult.Yes, 60);
                    AddButton(box, "No", DialogResult.No, 160);
                }
                else
                {
                    AddButton(box, buttons == SenseMessageBoxButtons.OK ? "OK" : "Dismiss", DialogResult.OK, 110);
                }
                return box.ShowDialog();
            }
        }

        private static void AddButton(Form box, string text, DialogResult result, int left)
        {
            box.Controls.Add(new Button { Text = text, DialogResult = result, Bounds = new Rectangle(left, 100, 80, 28) });
        }
    }

    /// <summary>The SDK's about box.</summary>
    public static class SenseAboutBox
    {
        public static void Show()
        {
            SenseMessageBox.Show("Sense SDK stand-in", "About", SenseMessageBoxButtons.OK);
        }
    }
}

namespace StedySoft.SenseSDK.UX
{
    /// <summary>The SDK's UX namespace, named by using lines; nothing in it is called.</summary>
    public static class UXNamespace
    {
    }
}
