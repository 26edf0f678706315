/*
 * A list item for a StedySoft Sense panel that draws a primary and a secondary line of text and,
 * while selected, a highlight image behind them. The constructor hooks a click handler that flips
 * the selection flag. OnRender reads that flag and the property-backed fields each time it paints,
 * so setting a property only changes what the next render shows. The highlight image is picked
 * from a Resources folder beside the executing assembly by screen resolution and checkbox mode,
 * and it is loaded from disk on each render while the item is selected.
 */
using System;
using Microsoft.WindowsCE.Forms;
using System.Drawing;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE;
using System.Reflection;
using System.IO;

namespace BriteLin
{
    /// <summary>
    /// The properties only store values; all of them take effect in OnRender.
    /// </summary>
    public class SensePanelItemEx : SensePanelBase, System.IDisposable
	{
        private bool _disposed;
        private string _primaryText;
        private string _secondaryText;
        private Color _primarytextForeColor;
        private Color _secondarytextForeColor;
        private FontStyle _primaryTextFontStyle;
        private FontStyle _secondaryTextFontStyle;
        /// <summary>
        /// Flipped by every click and settable through Selected; when true OnRender draws a
        /// highlight image and paints both text lines white.
        /// </summary>
        private bool _selected;
        /// <summary>
        /// Chooses between the two highlight images and has no effect while _selected is false.
        /// </summary>
        private bool _selectedWithCheckbox;

        /// <summary>
        /// Resource folder is the executing assembly's folder plus "Resources".
        /// </summary>
        private string path_resources_root =
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Resources");

        /// <summary>
        /// Resolved once per instance from Resolution.ScreenIsVGA; on a VGA screen this is
        /// Resources\vga_item_selected.png next to the assembly, otherwise the qvga file.
        /// </summary>
        private string path_selected_image =
            Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Resources"),
            Resolution.ScreenIsVGA ? "vga_item_selected.png" : "qvga_item_selected.png");

        private string path_checkbox_selected_image =
            Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Resources"),
            Resolution.ScreenIsVGA ? "vga_item_checkbox_selected.png" : "qvga_item_checkbox_selected.png");

        /// <summary>
        /// Subscribing MeOnClick here makes each click on the item toggle its selection.
        /// </summary>
        public SensePanelItemEx()
        : base()
		{
            try
            {
                base.OnClick += new ClickEventHandler(MeOnClick);
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception carrying only the original message.
                throw new Exception(ex.Message);
            }
		}

        /// <summary>
        /// Marks the item disposed and suppresses finalization before the base releases its own
        /// resources.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                _dispose(true);
                GC.SuppressFinalize(this);
                base.Dispose();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

		private void _dispose(bool disposing)
        {
            _disposed = true;
        }

        /// <summary>
        /// Toggles selection: a click on a selected item deselects it, and a click on an unselected
        /// item selects it.
        /// </summary>
        private void MeOnClick(object sender)
        {
            try
            {
                if (_selected)
                {
                    _selected = false;
                }
                else
                {
                    _selected = true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// The base renders first so the highlight image and text paint over it, and the image is
        /// drawn before the text so the text stays on top.
        /// </summary>
        public override void OnRender(Graphics g)
        {
            base.OnRender(g);

            if (_selected)
            {
                if (_selectedWithCheckbox)
                {
                    // A new Bitmap is read from the file and disposed right after drawing, on each
                    // render; a missing file makes painting throw.
                    using (Bitmap image_checkbox_selected = new Bitmap(path_checkbox_selected_image))
                        g.DrawImage(image_checkbox_selected, ClientRectangle.Left, ClientRectangle.Top);
                }
                else
                {
                    using (Bitmap image_selected = new Bitmap(path_selected_image))
                        g.DrawImage(image_selected, ClientRectangle.Left, ClientRectangle.Top);
                }
            }
            
            // Primary line uses a 9 point font in the configured style; the secondary line below
            // uses 7 points.
            using (Font font1 = new Font("Helvetica Neue OTS", 9, _primaryTextFontStyle))
            {
                g.MeasureString(_primaryText, font1);

                // Offsets depend on resolution: VGA starts 10,10 from the item's corner, QVGA 5,4;
                // for an item at (0,40) on QVGA the primary text starts at (5,44).
                Rectangle primaryTextRect = new Rectangle(
                Resolution.ScreenIsVGA ? ClientRectangle.Left + 10 : ClientRectangle.Left + 5,
                Resolution.ScreenIsVGA ? ClientRectangle.Top + 10 : ClientRectangle.Top + 4,
                Resolution.ScreenWidth,
                Resolution.ScreenIsVGA ? ClientRectangle.Height + 30 : ClientRectangle.Height + 15);

                // White text is used while selected so it contrasts with the highlight image.
                using (Brush brush1 = new SolidBrush(_selected ? Color.White : _primarytextForeColor))
                {
                    using (StringFormat stringFormat1 = new StringFormat())
                    {
                        stringFormat1.Alignment = StringAlignment.Near;
                        // NoWrap keeps the primary text on one line; the secondary format has no
                        // such flag and may wrap inside its rectangle.
                        stringFormat1.FormatFlags = StringFormatFlags.NoWrap;
                        g.DrawString(_primaryText, font1, brush1, primaryTextRect, stringFormat1);
                    }
                }
            }

            using (Font font2 = new Font("Helvetica Neue OTS", 7, _secondaryTextFontStyle))
            {
                g.MeasureString(_secondaryText, font2);

                // The secondary line sits 30 pixels below the primary on VGA (40 versus 10) and 16
                // on QVGA (20 versus 4), e.g. at (5,60) for an item at (0,40).
                Rectangle secondaryTextRect = new Rectangle(
                Resolution.ScreenIsVGA ? ClientRectangle.Left + 10 : ClientRectangle.Left + 5,
                Resolution.ScreenIsVGA ? ClientRectangle.Top + 40 : ClientRectangle.Top + 20,
                Resolution.ScreenWidth,
                Resolution.ScreenIsVGA ? ClientRectangle.Height + 30 : ClientRectangle.Height + 15);

                using (Brush brush2 = new SolidBrush(_selected ? Color.White : _secondarytextForeColor))
                {
                    using (StringFormat stringFormat2 = new StringFormat())
                    {
                        stringFormat2.Alignment = StringAlignment.Near;
                        g.DrawString(_secondaryText, font2, brush2, secondaryTextRect, stringFormat2);
                    }
                }
            }
        }


        public String PrimaryText
        {
            get { return _primaryText; }
            set { _primaryText = value; }
        }

        public String SecondaryText
        {
            get { return _secondaryText; }
            set { _secondaryText = value; }
        }

        public Color PrimaryTextForeColor
        {
            get { return _primarytextForeColor; }
            set { _primarytextForeColor = value; }
        }

        public Color SecondaryTextForeColor
        {
            get { return _secondarytextForeColor; }
            set { _secondarytextForeColor = value; }
        }

        public bool Selected
        {
            set { _selected = value; }
            get { return _selected; }
        }

        public bool SelectedWithCheckBox
        {
            set { _selectedWithCheckbox = value; }
            get { return _selectedWithCheckbox; }
        }

        public FontStyle PrimaryTextFontStyle
        {
            get { return _primaryTextFontStyle; }
            set { _primaryTextFontStyle = value; }
        }

        public FontStyle SecondaryTextFontStyle
        {
            get { return _secondaryTextFontStyle; }
            set { _secondaryTextFontStyle = value; }
        }
    }
}
