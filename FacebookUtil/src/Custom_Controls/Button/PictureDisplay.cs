/*
 * Shows five friend photos in a row and rotates through them: a large square in the middle, with a
 * medium and a small box on each side overlapping it. The constructor sizes and places the boxes
 * from the control's size. populateFriendPictureList loads one image per friend, and
 * updatePictureDisplay puts the selected image in the middle with its neighbours around it.
 * populateFriendPictureList must run before updatePictureDisplay or any tap, since myImageList
 * stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using FacebookUtil.Properties;

namespace FacebookUtil.Custom_Controls.Button
{
    public partial class PictureDisplay : UserControl
    {
        /// <summary>
        /// Pixel overlap between neighbouring boxes and the control's top offset;
        /// definePictureDisplay also divides by it, making small boxes 3/16 of the middle one.
        /// </summary>
        const int OVERLAP = 16;

        /// <summary>
        /// Fixed order used by index throughout: 0 middle, 1 right medium, 2 right small, 3 left
        /// small, 4 left medium.
        /// </summary>
        List<PictureBox> myPictureList;
        List<Image> myImageList;
        /// <summary>
        /// Index into myImageList of the image in the middle box.
        /// </summary>
        public int selectedPicture;

        /// <summary>
        /// Height is half the width plus OVERLAP, so width 240 gives 240x136 and a 120x120 middle
        /// box.
        /// </summary>
        public PictureDisplay(int width)
        {           
            InitializeComponent();

            Location = new Point(0, PictureDisplay.OVERLAP);
            Size = new Size(width, width / 2 + PictureDisplay.OVERLAP);
            
            definePictureDisplay();
        }

        public PictureDisplay(int width, int height)
        {
            InitializeComponent();

            Location = new Point(0, OVERLAP);
            Size = new Size(width, height);
            
            definePictureDisplay();
        }

        /// <summary>
        /// Reads each friend's photo by id; any failure to read or decode adds the default photo
        /// instead, keeping indexes aligned with friendList. Nothing is redrawn here.
        /// </summary>
        public void populateFriendPictureList(List<FbApi.FbFriend> friendList)
        {

            myImageList = new List<Image>();

            foreach (FbApi.FbFriend oFriend in friendList)
            {
                try
                {
                    myImageList.Add(new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(@"\Windows\FBContacts\" + oFriend.id + ".jpg"))));
                }
                catch (Exception e)
                {
                    myImageList.Add(new Bitmap(Resources.DefaultPhoto));
                }
            }

        }

        /// <summary>
        /// Derives sizes from the control height and positions from the middle box. For 240x136:
        /// middle 120x120 at (60, 8), medium 40x40 at (36, 24) and (164, 24), small 22x22 at (30,
        /// 56) and (188, 56).
        /// </summary>
        private void definePictureDisplay()
        {
            myPictureList = new List<PictureBox>();
            myPictureList.Add(this.pictureBoxMid);
            myPictureList.Add(this.pictureBoxRMed);
            myPictureList.Add(this.pictureBoxRSm);
            myPictureList.Add(this.pictureBoxLSm);
            myPictureList.Add(this.pictureBoxLMed);

            myPictureList[0].Height = Size.Height - PictureDisplay.OVERLAP;
            myPictureList[0].Width = myPictureList[0].Height;

            myPictureList[4].Height = myPictureList[0].Height / 3;
            myPictureList[4].Width = myPictureList[0].Width / 3;

            myPictureList[1].Height = myPictureList[4].Height;
            myPictureList[1].Width = myPictureList[4].Width;

            myPictureList[3].Height = myPictureList[0].Height * 3 / OVERLAP;
            myPictureList[3].Width = myPictureList[0].Width * 3 / OVERLAP;

            myPictureList[2].Height = myPictureList[3].Height;
            myPictureList[2].Width = myPictureList[3].Width;

            // set locations
            myPictureList[0].Location = new Point((Size.Width / 2) - (myPictureList[0].Size.Width / 2), 8);

            // Side boxes overlap their inner neighbour by OVERLAP; medium boxes sit OVERLAP below
            // the middle's top, and small boxes start 8 pixels above the medium's bottom.
            myPictureList[4].Location = new Point(PictureDisplay.OVERLAP + myPictureList[0].Location.X - myPictureList[4].Size.Width, myPictureList[0].Location.Y + PictureDisplay.OVERLAP);
            myPictureList[3].Location = new Point(myPictureList[4].Location.X - myPictureList[3].Size.Width + PictureDisplay.OVERLAP,
                myPictureList[4].Size.Height + myPictureList[4].Location.Y - 8);

            myPictureList[1].Location = new Point(myPictureList[0].Location.X + myPictureList[0].Size.Width - PictureDisplay.OVERLAP, myPictureList[4].Location.Y);
            myPictureList[2].Location = new Point(myPictureList[1].Location.X + myPictureList[4].Size.Width - PictureDisplay.OVERLAP, myPictureList[3].Location.Y);

            selectedPicture = 0;
        }

        /// <summary>
        /// selection must lie in 0..Count-1. Middle, right medium and right small get selection, +1
        /// and +2, wrapping to 0, and visualCnt counts how many were placed; boxes beyond the image
        /// count are hidden. The left boxes get selection-2 and selection-1, wrapped, and show only
        /// when visualCnt stays below Count, which means four or more images. With 5 images and
        /// selection 0, left small shows 3 and left medium shows 4.
        /// </summary>
        public void updatePictureDisplay(int selection)
        {

            int indexCnt = selection;
            int visualCnt = 0;

            for (int i = 0; i <= 2; i++ )
            {
                if ( myImageList.Count <= visualCnt )
                {
                    myPictureList[i].Visible = false;
                }
                else
                {
                    myPictureList[i].Image = myImageList[indexCnt];
                    myPictureList[i].Visible = true;                    
                    indexCnt++;
                    visualCnt++;
                    
                    if (indexCnt >= myImageList.Count)
                    {
                        indexCnt = 0;
                    }
                }
                
            }

            indexCnt = selection - (myPictureList.Count - 3);

            for (int i = 3; i < myPictureList.Count; i++)
            {
                if ( indexCnt < 0)
                {
                    indexCnt = indexCnt + myImageList.Count;
                }
                else if (indexCnt >= myImageList.Count)
                {
                    indexCnt = 0;
                }

                if (myImageList.Count <= visualCnt)
                {
                    myPictureList[i].Visible = false;
                }
                else
                {
                    myPictureList[i].Image = myImageList[indexCnt];
                    myPictureList[i].Visible = true;                   
                }
                indexCnt++;
            }
        }

        /// <summary>
        /// Advances, wrapping from the last image to the first, then redraws.
        /// </summary>
        private void incPictureDisplay()
        {
            if (selectedPicture < (myImageList.Count - 1))
            {
                selectedPicture++;
            }
            else
            {
                selectedPicture = 0;
            }
            updatePictureDisplay(selectedPicture);
        }

        /// <summary>
        /// Steps back, wrapping from the first image to the last, then redraws.
        /// </summary>
        private void decPictureDisplay()
        {
            if (selectedPicture > 0)
            {
                selectedPicture--;
            }
            else
            {
                selectedPicture = myImageList.Count - 1;
            }
            updatePictureDisplay(selectedPicture);
        }

        /// <summary>
        /// Right boxes move forward and left boxes move back; the middle box has no tap handler.
        /// </summary>
        private void pictureBoxRMed_Click(object sender, EventArgs e)
        {
            incPictureDisplay();
        }

        private void pictureBoxRSm_Click(object sender, EventArgs e)
        {
            incPictureDisplay();
        }

        private void pictureBoxLMed_Click(object sender, EventArgs e)
        {
            decPictureDisplay();
        }

        private void pictureBoxLSm_Click(object sender, EventArgs e)
        {
            decPictureDisplay();
        }       

    }
}
