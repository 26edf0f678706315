/*
 * Paints each visible row of the inherited owner-drawn list as a 50×50 picture with two lines of
 * text beside it, for items that are status messages or mail items. OnPaint walks rows from the
 * scroll position, draws a separator under each, and hands the row to DrawStatusMessage or
 * DrawMailItem. Those helpers paint into the shared OffScreen bitmap, which is then copied to the
 * screen in one call.
 */
using System.Windows.Forms;
using System.Drawing;
using FacebookUtil.Custom_Controls.OwnerDrawnList;

namespace FacebookUtil.Custom_Controls.OwnerListView
{
	enum MailIcon
	{
		unopened,
		opened
	}

	/// <summary>
	/// Summary description for MyListView.
	/// </summary>
	class MyListView : OwnerDrawnList.OwnerDrawnList
	{
		private const int Column1Left = 5;
		/// <summary>
		/// The text column starts past the picture: 5 (Column1Left) + 50 (PhotoWidth) + a 5-pixel
		/// gap = 60.
		/// </summary>
		private const int Column2Left = 60;
		private const int PhotoWidth  = 50;
		private const int PhotoHeight = 50;

		public MyListView()
		{
			ForeColor = Color.White;
			Graphics g = CreateGraphics();
			Font f = new Font(Font.Name, 10, FontStyle.Bold);
			// A row is two 10-point bold lines plus 10 percent, so the name and the message each
			// get half a row; e.g. a measured height of 16 gives (int)17.6 = 17 and ItemHeight 34.
			int height = (int)(g.MeasureString("A",f).Height * 1.1);
			ItemHeight = height * 2;


			g.Dispose();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			Keys key = e.KeyCode;
			if (key == Keys.Enter)
			{
				// SelectedIndex is -1 until a row has been picked, and that value is shown as is.
				MessageBox.Show("You selected item " + SelectedIndex.ToString(),
					"Item selected", MessageBoxButtons.OK, MessageBoxIcon.Information,
					MessageBoxDefaultButton.Button1);
			}
			base.OnKeyDown(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics gOffScreen = Graphics.FromImage(OffScreen);

			using (SolidBrush backBrush = new SolidBrush(this.BackColor))
				gOffScreen.FillRectangle(backBrush, ClientRectangle);

			int top = 0;
			// Covers DrawCount rows from the first visible one, which never passes the last item,
			// so an empty list draws only the background.
			for (int i = VScrollBar.Value;
				i <= VScrollBar.Value + DrawCount - 1; i++)
			{
				// The separator sits on the row's bottom edge and stops short of the scroll bar
				// when it is shown.
				using (Pen separator = new Pen(Color.DarkGray))
					gOffScreen.DrawLine(separator, 1, top + this.ItemHeight,
						this.ClientSize.Width - (VScrollBar.Visible ? VScrollBar.Width : 2), top + this.ItemHeight);

				// Items of any other type get only their separator.
				if (Items[i] is StatusMessage)
				{
					DrawStatusMessage(gOffScreen, (StatusMessage)Items[i], top);
				}
				else if (Items[i] is MailItem)
				{
					DrawMailItem(gOffScreen, (MailItem)Items[i], top);
				}
				top += ItemHeight;
			}

			e.Graphics.DrawImage(OffScreen, 0, 0);
			gOffScreen.Dispose();
		}

		private void DrawMailItem(Graphics gOffScreen, MailItem lvi, int itemTop)
		{
			Color fore = ForeColor;
			

			Font normFont = new Font(Font.Name,10, FontStyle.Regular);

			// Every mail row shows the same resource picture, copied so it can be disposed at the
			// end like the status photos.
			Bitmap personPhoto = new Bitmap(FacebookUtil.Properties.Resources.NewPost_pressed);
			System.Drawing.Imaging.ImageAttributes imageAttribs = new System.Drawing.Imaging.ImageAttributes();

			Rectangle destRect = new Rectangle(Column1Left, itemTop + 3, PhotoWidth, PhotoHeight);

			gOffScreen.DrawImage(personPhoto, destRect, 0, 0, personPhoto.Width, personPhoto.Height, GraphicsUnit.Pixel, imageAttribs);

			SolidBrush foreBrush = new SolidBrush(fore);
			gOffScreen.DrawString(lvi.sender, normFont, foreBrush, Column2Left, itemTop);
			gOffScreen.DrawString(lvi.subject, normFont, foreBrush, Column2Left, (itemTop + ItemHeight / 2));
            
			foreBrush.Dispose();
			imageAttribs.Dispose();
			normFont.Dispose();
			personPhoto.Dispose();
		}

		private void DrawStatusMessage(Graphics gOffScreen, StatusMessage lvi, int itemTop)
		{
			Color fore = ForeColor;
			Bitmap personPhoto;
			try
			{
				// Reads the photo from a fixed folder by the item's UserPhoto name; any failure to
				// read or decode it falls through to the default picture.
				personPhoto = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes("\\Windows\\FBContacts\\" + lvi.UserPhoto + ".jpg")));
			}
			catch
			{
				personPhoto = new Bitmap(FacebookUtil.Properties.Resources.DefaultPhoto);
			}

			Font normFont = new Font(Font.Name, 10, FontStyle.Regular);
			System.Drawing.Imaging.ImageAttributes imageAttribs = new System.Drawing.Imaging.ImageAttributes();
			Rectangle destRect = new Rectangle(Column1Left, itemTop + 3, PhotoWidth, PhotoHeight);

			gOffScreen.DrawImage(personPhoto, destRect, 0, 0, personPhoto.Width, personPhoto.Height, GraphicsUnit.Pixel, imageAttribs);

			SolidBrush foreBrush = new SolidBrush(fore);
			gOffScreen.DrawString(lvi.UserName, normFont, foreBrush, Column2Left, itemTop);
			gOffScreen.DrawString(lvi.Message, normFont, foreBrush, Column2Left, (itemTop + ItemHeight / 2));

			foreBrush.Dispose();
			imageAttribs.Dispose();
			normFont.Dispose();
			personPhoto.Dispose();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Deliberately do not call the base class OnPaintBackground method
			// We don't need the flicker it might create.
		}
	}
}
