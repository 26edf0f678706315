/*
 * A control that paints one of three supplied images in place of a standard button: the disabled
 * image when Enabled is false, the pressed image while the pointer is held down, and the normal
 * image otherwise. Mouse down, mouse up and enabled changes update state and invalidate, so
 * OnPaint redraws the matching image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FacebookUtil.Custom_Controls.Button
{
    class ImageButton : Control
    {
        private Image image;
        private Image imagePressed;
        private Image imageDisabled;
        private Boolean isPressed;

        /// <summary>
        /// The control takes the size of the normal image; all three images are drawn unscaled at
        /// the top-left corner.
        /// </summary>
        public ImageButton(Bitmap image, Bitmap imagePressed, Bitmap imageDisabled)
        {
            this.isPressed = false;
            this.image = image;
            this.imagePressed = imagePressed;
            this.imageDisabled = imageDisabled;
            this.Size = new Size(image.Width, image.Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.isPressed = true;
            // Invalidating before calling the base queues a repaint with the new pressed state.
            this.Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.isPressed = false;
            this.Invalidate();
            base.OnMouseUp(e);
        } 

        /// <summary>
        /// Left empty so no background is painted; the image alone fills the control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Enabled is checked first, so a disabled control shows the disabled image even while
            // pressed.
            if (this.Enabled)
            {
                if (this.isPressed)
                {
                    e.Graphics.DrawImage(imagePressed, 0, 0);
                }
                else
                {
                    e.Graphics.DrawImage(image, 0, 0);
                }
            }
            else
            {
                e.Graphics.DrawImage(imageDisabled, 0, 0);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            this.Invalidate();
            base.OnEnabledChanged(e);
        }
    }
}
