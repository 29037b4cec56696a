/*
 * Edits the frames of an animated image, which are kept as images in the motoimage list and shown
 * as thumbnails in listView1 through imageList1, while picEdit shows the selected frame. Text
 * (labelwz), a picture (pictureBoxT) or a transparent drawing layer (pictureBoxdraw) is placed
 * over picEdit depending on the tab chosen in tabControl1, and tab1select records which overlay is
 * pending. A commit handler scales that overlay from control coordinates to image pixels, draws it
 * into every checked frame and rebuilds those frames' thumbnails. Other handlers insert, append or
 * delete frames, paste clipboard images, load a GIF through a background worker and shrink the
 * view for publishing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using soldatec.Properties;

namespace soldatec
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds a 160-pixel-wide thumbnail at the image list's height and stores it over the
        /// image-list slot the item already points to. The source rectangle takes its size from the
        /// image in picEdit, not from motoimage[nextpic].
        /// </summary>
        void refreshListViewW(int nextpic)//微语言更新列表
        {

            Image newimg = new Bitmap(160, imageList1.ImageSize.Height);
            Graphics gh = Graphics.FromImage(newimg);
            gh.DrawImage(motoimage[nextpic], new Rectangle(0, 0, 160, imageList1.ImageSize.Height), new Rectangle(0, 0, picEdit.Image.Width, picEdit.Image.Height), GraphicsUnit.Pixel);
            gh.Dispose();
            // The list item keeps its ImageIndex, so replacing the slot's image and refreshing is
            // enough to show the new thumbnail.
            imageList1.Images[listView1.Items[nextpic].ImageIndex] = newimg;
            listView1.Refresh();
        }
        /// <summary>
        /// The press is stored in screen coordinates because e.Location is relative to the label,
        /// and the label itself moves during the drag. A label-relative origin would shift with
        /// every move.
        /// </summary>
        private void labelwz_MouseDown(object sender, MouseEventArgs e)
        {
            wzpoint = labelwz.PointToScreen(e.Location);
            wzlabelpoint = labelwz.Location;
            wzmouserDown = true;
        }

        private void labelwz_MouseMove(object sender, MouseEventArgs e)
        {
            // 标签被移动  
            Point jbpoint = labelwz.PointToScreen(e.Location);

            if (wzmouserDown)
            {
                // The label moves by the pointer's screen offset since the press. Example: pressed
                // at screen (200,150) with the label at (10,20), pointer now at (230,140): new
                // location is (10-(200-230), 20-(150-140)) = (40,10).
                labelwz.Location = new Point(wzlabelpoint.X - (wzpoint.X - jbpoint.X), wzlabelpoint.Y - (wzpoint.Y - jbpoint.Y));
            }
        }

        private void labelwz_MouseUp(object sender, MouseEventArgs e)
        {
            wzmouserDown = false;
        }

        private void labelwz_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the label also ends the drag, so a pointer that slips off the label stops
            // moving it.
            wzmouserDown = false;
        }


        private void buttoncolor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                buttoncolor.BackColor = colorDialog1.Color;
            }
            // The label is shown whether or not a color was picked.
            labelwz.Visible = true;
        }

        private void linkLabel3_MouseClick(object sender, MouseEventArgs e)
        {

            labelwz.Location = new Point(5, 5);
            // Once labelwz is a child of picEdit, its location is measured from picEdit's top-left
            // corner.
            picEdit.Controls.Add(labelwz);
        }
        /// <summary>
        /// The order matters. tab1select still names the tab being left while the three prompts
        /// run, so a pending overlay can be committed first. The commit handlers set tab1select to
        /// -1, and then the new tab's value and overlay visibility are set.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            pb.Remove();
            if ((tab1select == 1)&&(MessageBox.Show("您编辑的文字确定加入动图中吗？", "绘图提示", MessageBoxButtons.OKCancel) == DialogResult.OK)) buttonwz_Click(this, new EventArgs());
            if ((tab1select == 2) && (MessageBox.Show("您选的图像确定加入动图中吗？", "绘图提示", MessageBoxButtons.OKCancel) == DialogResult.OK)) buttonDimg_Click(this, new EventArgs());
            if ((tab1select == 3) && (MessageBox.Show("您选的手绘确定加入动图中吗？", "绘图提示", MessageBoxButtons.OKCancel) == DialogResult.OK))
            {
                // The layer is made visible here, and buttonDrawline_Click hides it again after
                // drawing it into the checked frames.
                pictureBoxdraw.Visible = true;
                buttonDrawline_Click(this, new EventArgs());
            }
            if (tabControl1.SelectedIndex == 0) { tab1select = 0; labelwz.Visible = false; pictureBoxT.Visible = false; pictureBoxdraw.Visible = false; }
            if (tabControl1.SelectedIndex == 1) { tab1select = 1; labelwz.Visible = true; pictureBoxT.Visible = false; pictureBoxdraw.Visible = false; }
            if (tabControl1.SelectedIndex == 2) { tab1select = 2; pictureBoxT.Visible = true; labelwz.Visible = false; pictureBoxdraw.Visible = false; }
            if (tabControl1.SelectedIndex == 3)
            {
                tab1select = 3;
                labelwz.Visible = false;
                pictureBoxT.Visible = false;
                // The drawing layer becomes a child of picEdit at (0,0) with picEdit's size, so
                // its pointer coordinates match picEdit's.
                picEdit.Controls.Add(pictureBoxdraw);
                pictureBoxdraw.Location = new Point(0, 0);
                pictureBoxdraw.Width = picEdit.Width;
                pictureBoxdraw.Height = picEdit.Height;
                pictureBoxdraw.Visible = true;
            }
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            labelwz.Visible = true;
            labelwz.Location = new Point(5, 5);
            picEdit.Controls.Add(labelwz);
        }

        /// <summary>
        /// Resets the picture overlay to a 100 by 100 box near the top-left corner.
        /// </summary>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pictureBoxT.Location = new Point(5, 5);
            pictureBoxT.Width = 100;
            pictureBoxT.Height = 100;
            pictureBoxT.Refresh();
            picEdit.Refresh();
        }

        private void buttonOpenimg_Click(object sender, EventArgs e)
        {
            // Setting the tab first runs tabControl1_SelectedIndexChanged when the index actually
            // changes, which can prompt to commit the previous overlay and shows pictureBoxT.
            tabControl1.SelectedIndex = 2;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    pb.Remove();
                    trackBarPtra.Value = 0;
                    pictureBoxT.Visible = true;
                    // Image.FromFile throws for files that are not images, and the catch reports
                    // that to the user. The previous picture is released only once the new one loaded.
                    Image previous = pictureBoxT.Image;
                    pictureBoxT.Image = Image.FromFile(openFileDialog1.FileName);
                    previous?.Dispose();
                    pb.SelectControl(pictureBoxT, e);
                }
                catch (Exception)
                {
                    MessageBox.Show("您选择的文件不是图像文件，导入失败。", "图像错误提示");
                }
            }
        }

        /// <summary>
        /// Clears picTdown, the cwl, cwr, cwt and cwb flags and the cursor when the pointer leaves
        /// the picture overlay.
        /// </summary>
        private void pictureBoxT_MouseLeave(object sender, EventArgs e)
        {
            picTdown = false;
            cwl = false;
            cwr = false;
            cwt = false;
            cwb = false;
            Cursor = Cursors.Default;
        }


        private void checkBoximg_CheckedChanged(object sender, EventArgs e)
        {
            // Zoom keeps the picture's aspect ratio inside the box. StretchImage fills the box and
            // may distort it.
            if (checkBoximg.Checked)
            {
                pictureBoxT.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                pictureBoxT.SizeMode = PictureBoxSizeMode.StretchImage;
            }
        }

        private void buttonfullimg_Click(object sender, EventArgs e)
        {
            pictureBoxT.Location = new Point(0, 0);
            pictureBoxT.Width = picEdit.Width;
            pictureBoxT.Height = picEdit.Height;
        }

        /// <summary>
        /// Draws the picture overlay into every checked frame. If the selected frame is unchecked,
        /// buttonDeleCHECK_Click runs and then the selected item is checked, so that frame becomes
        /// a target.
        /// </summary>
        private void buttonDimg_Click(object sender, EventArgs e)//微语言加入图像
        {
            if ((listView1.SelectedItems.Count > 0) && (!listView1.SelectedItems[0].Checked))
            {
                buttonDeleCHECK_Click(this, new EventArgs());
                listView1.SelectedItems[0].Checked = true;
            }
            if (listView1.CheckedItems.Count == 0)
            {
                // Only a hint. Execution goes on, and with no checked items the loop below does
                // nothing.
                MessageBox.Show("可以在左侧帧的图片中勾选多张图后再操作。", "未选择帧提示");
            }
            pb.Remove();
            tab1select = -1;
            if (pictureBoxT.Image == null) { MessageBox.Show("没有图可以绘入。", "图片提示"); }
            else
            {
                for (int i = 0; i < listView1.CheckedItems.Count; i++)
                {
                    // This Graphics writes straight into the stored frame. When that frame is the
                    // object picEdit shows, picEdit.Refresh displays the change.
                    Graphics ge = Graphics.FromImage(motoimage[listView1.CheckedItems[i].Index]);
                    // Ratios of image pixels to control pixels, in decimal so the division does
                    // not truncate. Example: a 600-pixel-wide image in a 300-wide picEdit gives wr
                    // = 2, so an overlay at X=10 with width 100 lands at mx=20 with mw=200. The
                    // int casts truncate fractions.
                    decimal wr = (decimal)picEdit.Image.Width / (decimal)picEdit.Width;
                    decimal hr = (decimal)picEdit.Image.Height / (decimal)picEdit.Height;
                    int mw = (int)((decimal)pictureBoxT.Width * wr);
                    int mh = (int)((decimal)pictureBoxT.Height * hr);
                    int mx = (int)((decimal)pictureBoxT.Location.X * wr);
                    int my = (int)((decimal)pictureBoxT.Location.Y * hr);
                    Rectangle newrec = new Rectangle(new Point(mx, my), new Size(mw, mh));
                    ge.DrawImage(pictureBoxT.Image, newrec, new Rectangle(0, 0, pictureBoxT.Image.Width, pictureBoxT.Image.Height), GraphicsUnit.Pixel);
                    ge.Dispose();
                    refreshListViewW(listView1.CheckedItems[i].Index);
                }
                picEdit.Refresh();
                pictureBoxT.Visible = false;
            }
        }

        /// <summary>
        /// picdraw selects the tool used by the picEdit mouse handlers: 1 line, 2 rectangle, 3
        /// arrow, 4 ellipse, 5 freehand and 6 eraser. The buttons below set the other values.
        /// </summary>
        private void buttonDL_Click(object sender, EventArgs e)
        {
            pictureBoxdraw.Visible = true;
            labelDrawS.Text = "绘制直线到透明层。";
            picdraw = 1;
        }


        /// <summary>
        /// Records where a drag starts. The move and up handlers do nothing unless drawstart is
        /// set.
        /// </summary>
        private void picEdit_MouseDown(object sender, MouseEventArgs e)
        {
            drawstartp = e.Location;
            drawstart = true;
        }
        /// <summary>
        /// Shifts both X and Y by the same trackBarXL value.
        /// </summary>
        public Point PointMove(Point inpoint)
        {
            return new Point(inpoint.X + trackBarXL.Value, inpoint.Y + trackBarXL.Value);
        }
        /// <summary>
        /// Live preview while dragging. picEdit.Refresh repaints picEdit and its children, which
        /// wipes the previous preview. Modes 1 to 4 then draw only on the screen through
        /// CreateGraphics, so the layer bitmap is untouched until mouse-up. Mode 5 draws into the
        /// layer bitmap itself.
        /// </summary>
        private void picEdit_MouseMove(object sender, MouseEventArgs e)
        {
            if (!drawstart) return;
            picEdit.Refresh();
            Graphics g = pictureBoxdraw.CreateGraphics();
            // Opacity is 255 minus trackBarXL, so a value of 55 gives alpha 200. Color.FromArgb
            // throws if the alpha leaves 0 to 255, so the trackbar's range has to stay within 0 to
            // 255.
            Pen p = new Pen(Color.FromArgb(255 - trackBarXL.Value, buttoncolor2.BackColor));
            p.Width = (int)numericUpDownLine.Value;
            if (picdraw == 1)
            {

                g.DrawLine(p, drawstartp, e.Location);
            }
            Rectangle newrec;
            if (picdraw == 2)
            {
                newrec = recget(e);
                g.DrawRectangle(p, newrec);
            }
            if (picdraw == 3)
            {
                p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                System.Drawing.Drawing2D.AdjustableArrowCap newCap = new System.Drawing.Drawing2D.AdjustableArrowCap(6, 6, true);
                p.CustomEndCap = newCap;
                g.DrawLine(p, drawstartp, e.Location);
            }
            if (picdraw == 4)
            {
                newrec = recget(e);
                g.DrawEllipse(p, newrec);
            }
            if (picdraw == 5)
            {
                g.Dispose();
                // Freehand swaps the screen Graphics for one on the layer bitmap. Moving the start
                // point to the current point after each segment chains the short segments into a
                // continuous stroke.
                g = Graphics.FromImage(pictureBoxdraw.Image);
                g.DrawLine(p, drawstartp, e.Location);
                drawstartp = e.Location;
            }
            if (picdraw == 6)
            {
                // Outline of the eraser for the preview. Example: width 5 at pointer (50,40) gives
                // an outer square (45,35,10,10) and an inner square (46,36,8,8).
                newrec = new Rectangle(e.Location.X - (int)numericUpDownLine.Value, e.Location.Y - (int)numericUpDownLine.Value, (int)numericUpDownLine.Value * 2, (int)numericUpDownLine.Value * 2);
                Rectangle newrecS = new Rectangle(e.Location.X + 1 - (int)numericUpDownLine.Value, e.Location.Y + 1 - (int)numericUpDownLine.Value, (int)numericUpDownLine.Value * 2 - 2, (int)numericUpDownLine.Value * 2 - 2);
                Pen p2 = new Pen(Brushes.WhiteSmoke, 1);
                Pen p3 = new Pen(Brushes.DarkGray, 1);
                g.DrawRectangle(p2, newrec);
                g.DrawRectangle(p3, newrecS);
                // Erasing writes fully transparent pixels into imgedit, the bitmap
                // buttonClean_Click gives the layer. For each i it clears six pixels along the
                // diagonal and the horizontal and vertical arms around the pointer, not a filled
                // square.
                for (int i = 0; i < numericUpDownLine.Value; i++)
                {
                    try
                    {
                        // SetPixel throws for coordinates outside the bitmap. The empty catch ends
                        // that iteration's remaining writes, and the loop goes on with the next i.
                        imgedit.SetPixel(e.Location.X - i, e.Location.Y - i, Color.FromArgb(0, 0, 0, 0));
                        imgedit.SetPixel(e.Location.X - i, e.Location.Y, Color.FromArgb(0, 0, 0, 0));
                        imgedit.SetPixel(e.Location.X, e.Location.Y - i, Color.FromArgb(0, 0, 0, 0));
                        imgedit.SetPixel(e.Location.X + i, e.Location.Y + i, Color.FromArgb(0, 0, 0, 0));
                        imgedit.SetPixel(e.Location.X + i, e.Location.Y, Color.FromArgb(0, 0, 0, 0));
                        imgedit.SetPixel(e.Location.X, e.Location.Y + i, Color.FromArgb(0, 0, 0, 0));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            g.Dispose();
        }

        /// <summary>
        /// On release, the shape is drawn permanently into the layer bitmap rather than the screen,
        /// the layer is refreshed and drawstart is cleared to end the gesture.
        /// </summary>
        private void picEdit_MouseUp(object sender, MouseEventArgs e)
        {
            if (!drawstart) return;
            Graphics g = Graphics.FromImage(pictureBoxdraw.Image);
            Pen p = new Pen(Color.FromArgb(255 - trackBarXL.Value, buttoncolor2.BackColor));
            p.Width = (int)numericUpDownLine.Value;
            if (picdraw == 1)
            {
                g.DrawLine(p, drawstartp, e.Location);
            }
            Rectangle newrec;
            if (picdraw == 2)
            {
                newrec = recget(e);
                g.DrawRectangle(p, newrec);
            }
            if (picdraw == 3)
            {
                p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                System.Drawing.Drawing2D.AdjustableArrowCap newCap = new System.Drawing.Drawing2D.AdjustableArrowCap(6, 6, true);
                p.CustomEndCap = newCap;
                g.DrawLine(p, drawstartp, e.Location);
            }
            if (picdraw == 4)
            {
                newrec = recget(e);
                g.DrawEllipse(p, newrec);
            }
            if (picdraw == 5)
            {
                // Freehand adds the last segment up to the release point.
                g.DrawLine(p, drawstartp, e.Location);
                drawstartp = e.Location;
            }
            if (picdraw == 6)
            {
                for (int i = 0; i < numericUpDownLine.Value; i++)
                {
                    try
                    {
                        imgedit.SetPixel(e.Location.X - i, e.Location.Y - i, Color.FromArgb(0, 0, 0, 0));
                        imgedit.SetPixel(e.Location.X - i, e.Location.Y, Color.FromArgb(0, 0, 0, 0));
                        imgedit.SetPixel(e.Location.X, e.Location.Y - i, Color.FromArgb(0, 0, 0, 0));
                        imgedit.SetPixel(e.Location.X + i, e.Location.Y + i, Color.FromArgb(0, 0, 0, 0));
                        imgedit.SetPixel(e.Location.X + i, e.Location.Y, Color.FromArgb(0, 0, 0, 0));
                        imgedit.SetPixel(e.Location.X, e.Location.Y + i, Color.FromArgb(0, 0, 0, 0));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            pictureBoxdraw.Refresh();
            g.Dispose();
            drawstart = false;
        }
        /// <summary>
        /// Builds a rectangle between the drag start and the pointer, valid for drags in any
        /// direction. Example: start (80,60) and pointer (30,100) give (30,60,50,40).
        /// </summary>
        Rectangle recget(MouseEventArgs e)
        {
            int rx = 0, ry = 0;
            if (drawstartp.X > e.Location.X) { rx = e.Location.X; } else { rx = drawstartp.X; }
            if (drawstartp.Y > e.Location.Y) { ry = e.Location.Y; } else { ry = drawstartp.Y; }
            return new Rectangle(rx, ry, Math.Abs(e.Location.X - drawstartp.X), Math.Abs(e.Location.Y - drawstartp.Y));
        }


        /// <summary>
        /// Draws the whole drawing layer into every checked frame from the frame's top-left corner,
        /// scaled by the same image-to-control ratio used for pictures. buttonClean_Click then
        /// replaces the layer with an empty bitmap so the next drawing starts blank.
        /// </summary>
        private void buttonDrawline_Click(object sender, EventArgs e)
        {
            if ((listView1.SelectedItems.Count > 0) && (!listView1.SelectedItems[0].Checked))
            {
                buttonDeleCHECK_Click(this, new EventArgs());
                listView1.SelectedItems[0].Checked = true;
            }
            if (listView1.CheckedItems.Count == 0)
            {
                MessageBox.Show("可以在左侧帧的图片中勾选多张图后再操作。", "未选择帧提示");
            }
            pictureBoxdraw.Visible = false;
            tab1select = -1;
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                Graphics ge = Graphics.FromImage(motoimage[listView1.CheckedItems[i].Index]);

                decimal wr = (decimal)picEdit.Image.Width / (decimal)picEdit.Width;
                decimal hr = (decimal)picEdit.Image.Height / (decimal)picEdit.Height;
                // Example: a layer 300 pixels wide shown in a 300-wide picEdit over a 600-pixel
                // image gives wr = 2, so the layer covers 600 pixels of the frame.
                Rectangle newrec = new Rectangle(new Point(0, 0), new Size((int)((decimal)pictureBoxdraw.Image.Width * wr), (int)((decimal)pictureBoxdraw.Image.Height * hr)));

                ge.DrawImage(pictureBoxdraw.Image, newrec, new Rectangle(0, 0, pictureBoxdraw.Image.Width, pictureBoxdraw.Image.Height), GraphicsUnit.Pixel);
                ge.Dispose();
                refreshListViewW(listView1.CheckedItems[i].Index);
            }

            picEdit.Refresh();
            buttonClean_Click(this, new EventArgs());
        }
        /// <summary>
        /// Returns a grey copy made by averaging R, G and B per pixel. Example: (90,120,30) becomes
        /// 80. The three-argument FromArgb gives full opacity, so source alpha is dropped. GetPixel
        /// throws if width or height exceed mybm's size.
        /// </summary>
        public Bitmap BWPic(Bitmap mybm, int width, int height)
        {
            Bitmap newBitmap = new Bitmap(width, height);
            for (int w = 0; w < width; w++)
            {
                for (int h = 0; h < height; h++)
                {
                    int colorSet;
                    Color oldColor = mybm.GetPixel(w, h);
                    colorSet = (oldColor.R + oldColor.G + oldColor.B) / 3;
                    newBitmap.SetPixel(w, h, Color.FromArgb(colorSet, colorSet, colorSet));
                }
            }
            return newBitmap;
        }
        private void buttoncolor2_Click(object sender, EventArgs e)
        {
            // The layer is made visible whether or not a new pen color was picked.
            pictureBoxdraw.Visible = true;
            if (colorDialog2.ShowDialog() == DialogResult.OK)
            {
                buttoncolor2.BackColor = colorDialog2.Color;
            }
        }

        private void buttonRec_Click(object sender, EventArgs e)
        {
            pictureBoxdraw.Visible = true;
            labelDrawS.Text = "绘制方框到透明层。";
            picdraw = 2;
        }

        private void buttonJT_Click(object sender, EventArgs e)
        {
            pictureBoxdraw.Visible = true;
            labelDrawS.Text = "绘制箭头到透明层。";
            picdraw = 3;
        }

        private void buttonTy_Click(object sender, EventArgs e)
        {
            pictureBoxdraw.Visible = true;
            labelDrawS.Text = "绘制椭圆到透明层。";
            picdraw = 4;
        }

        private void buttonYq_Click(object sender, EventArgs e)
        {
            pictureBoxdraw.Visible = true;
            labelDrawS.Text = "绘制任意线到透明层。";
            picdraw = 5;
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            pictureBoxdraw.Visible = true;
            labelDrawS.Text = "用橡皮擦去除透明层上的图。";
            picdraw = 6;
        }

        /// <summary>
        /// Gives the layer a new bitmap. A new Bitmap starts with every pixel transparent, so the
        /// frame beneath shows through until something is drawn.
        /// </summary>
        private void buttonClean_Click(object sender, EventArgs e)
        {
            pictureBoxdraw.Visible = true;
            imgedit = new Bitmap(picEdit.Image.Width, picEdit.Height);
            pictureBoxdraw.Image = imgedit;
        }

        private void aferMake_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// picEdit receives the very image object stored in motoimage, which is why drawing into
        /// picEdit.Image elsewhere changes the frame itself. On the drawing tab the layer is
        /// reattached and resized as in the tab handler.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ListView)sender).SelectedItems.Count > 0)
            {
                picEdit.Image = motoimage[listView1.SelectedItems[0].Index];
                labelTag.Text = "选中的帧数：" + listView1.CheckedItems.Count.ToString() + "幅";
                
                if (tabControl1.SelectedIndex == 3)
                {
                    tab1select = 3;
                    labelwz.Visible = false;
                    pictureBoxT.Visible = false;
                    picEdit.Controls.Add(pictureBoxdraw);
                    pictureBoxdraw.Location = new Point(0, 0);
                    pictureBoxdraw.Width = picEdit.Width;
                    pictureBoxdraw.Height = picEdit.Height;
                    pictureBoxdraw.Visible = true;
                }
            }

        }

        /// <summary>
        /// Deletes every checked frame, after first making an unchecked selected frame the target
        /// as the commit handlers do.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if ((listView1.SelectedItems.Count > 0) && (!listView1.SelectedItems[0].Checked))
            {
                buttonDeleCHECK_Click(this, new EventArgs());
                listView1.SelectedItems[0].Checked = true;
            }
            if (listView1.CheckedItems.Count == 0)
            {
                MessageBox.Show("请在左侧帧的图片中勾选后再操作。", "未选择帧提示");
            }
            else
            {
                // The loop walks an ArrayList copy because removing items from the live collection
                // inside foreach would throw.
                foreach (ListViewItem item in new System.Collections.ArrayList(listView1.Items))
                {
                    if (item.Checked)
                    {
                        // RemoveAt runs before item.Remove because Index becomes -1 once the item
                        // leaves the list. Earlier removals shift motoimage and the list alike, so
                        // Index still points at the matching frame.
                        motoimage.RemoveAt(item.Index);
                        item.Remove();
                    }
                }
                listView1.Refresh();
                labelTag.Text = "选中的帧数：" + listView1.CheckedItems.Count.ToString() + "幅";
            }
        }

        /// <summary>
        /// Inserts a blank frame before the selected one, or at position 0 when the list is empty.
        /// A non-empty list with no selection only shows a message.
        /// </summary>
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            if ((listView1.SelectedItems.Count == 0) && (listView1.Items.Count > 0))
            {
                MessageBox.Show("请在左侧图片列表中选择插入的位置。", "插入新帧提示");
                return;
            }
            int lks = 0;
            if (listView1.Items.Count > 0) lks = listView1.SelectedItems[0].Index;
            // Ascending sort compares item text, and the four-digit zero padding keeps text order
            // equal to numeric order for up to 9999 frames.
            listView1.Sorting = SortOrder.Ascending;
            int kw = 300;
            int kh = 250;
            // The frame size comes from the displayed image, or from picEdit's own size when no
            // image is shown.
            if (picEdit.Image == null)
            {
                kw = picEdit.Width;
                kh = picEdit.Height;
            }
            else
            {
                kw = picEdit.Image.Width;
                kh = picEdit.Image.Height;
            }
            Image nimg = new Bitmap(kw, kh);
            Graphics gr = Graphics.FromImage(nimg);
            Rectangle newr = new Rectangle(0, 0, kw, kh);
            SolidBrush br = new SolidBrush(buttonNewBC.BackColor);
            gr.FillRectangle(br, newr);
            gr.Dispose();
            motoimage.Insert(lks, nimg);
            ListViewItem nitem = new ListViewItem();
            nitem.Text = (lks + 1).ToString().PadLeft(4, '0');
            // The thumbnail is appended at the end of imageList1, so ImageIndex points at the last
            // slot rather than at the insert position.
            imageList1.Images.Add(nimg);
            nitem.ImageIndex = imageList1.Images.Count - 1;
            //插入处后列表文自动排序。
            for (int i = lks; i < listView1.Items.Count; i++)
            {
                listView1.Items[i].Text = (i+2).ToString().PadLeft(4, '0');
            }            
            listView1.Items.Insert(lks, nitem);
            listView1.Refresh();
            label21.Text = "总帧数：" + listView1.Items.Count;
        }

        /// <summary>
        /// Appends a blank frame filled with buttonNewBC's color, sized like the displayed image,
        /// so picEdit must already show an image. Selecting the new item shows it through
        /// listView1_SelectedIndexChanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)//微语言添加新帧
        {

            Image nimg = new Bitmap(picEdit.Image.Width, picEdit.Image.Height);
            Graphics gr = Graphics.FromImage(nimg);
            Rectangle newr = new Rectangle(0, 0, picEdit.Image.Width, picEdit.Image.Height);
            SolidBrush br = new SolidBrush(buttonNewBC.BackColor);
            gr.FillRectangle(br, newr);
            gr.Dispose();
            motoimage.Add(nimg);
            ListViewItem nitem = new ListViewItem();
            imageList1.Images.Add(nimg);
            nitem.ImageIndex = imageList1.Images.Count - 1;
            nitem.Text = (listView1.Items.Count + 1).ToString().PadLeft(4, '0');
            listView1.Items.Add(nitem);
            listView1.Refresh();
            listView1.Items[listView1.Items.Count - 1].Selected = true;
            listView1.SelectedItems[0].EnsureVisible();
            label21.Text = "总帧数：" + listView1.Items.Count;
        }

        private void numericUpDownFPS2_ValueChanged(object sender, EventArgs e)
        {
            workFps = (int)numericUpDownFPS2.Value;
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(picEdit.Image);
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            if (Clipboard.GetImage() == null) return;
            // The clipboard image is stretched over the whole displayed frame and changes that
            // motoimage frame directly. The thumbnail is refreshed afterwards.
            Graphics ge = Graphics.FromImage(picEdit.Image);
            Rectangle newrec = new Rectangle(0, 0, picEdit.Image.Width, picEdit.Image.Height);
            ge.DrawImage(Clipboard.GetImage(), newrec, new Rectangle(0, 0, Clipboard.GetImage().Width, Clipboard.GetImage().Height), GraphicsUnit.Pixel);
            ge.Dispose();
            picEdit.Refresh();
            if (listView1.SelectedItems.Count > 0) refreshListViewW(listView1.SelectedItems[0].Index);
        }

        /// <summary>
        /// Puts the clipboard image into the picture overlay and switches to the picture tab.
        /// buttonPraste_Click below does the same but switches tabs even when the clipboard holds
        /// no image.
        /// </summary>
        private void buttonPaste2_Click(object sender, EventArgs e)
        {
            if (Clipboard.GetImage() == null) return;
            pictureBoxT.Image = Clipboard.GetImage();
            tabControl1.SelectedIndex = 2;
        }

        private void buttonPraste_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 2;
            if (Clipboard.GetImage() == null) return;
            pictureBoxT.Image = Clipboard.GetImage();
        }

        /// <summary>
        /// Going back to the first tab runs tabControl1_SelectedIndexChanged, which offers to
        /// commit any pending overlay. button3 and button4 do the same.
        /// </summary>
        private void buttonReturn_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears the frames and the list, then starts backgroundWorkerRead to read the file named
        /// in gifpath.
        /// </summary>
        private void buttonEditGIF_Click(object sender, EventArgs e)//微语言编辑动图
        {
            if (openFileDialogGIF.ShowDialog() == DialogResult.OK)
            {
                gifpath = openFileDialogGIF.FileName;
                try
                {

                    motoimage.Clear();
                    listView1.Clear();
                    progressBarRead.Value = 20;
                    groupBoxRead.Visible = true;
                    // The try covers only starting the worker. RunWorkerAsync throws if the worker
                    // is already busy, and decoding errors happen on the worker, not here.
                    backgroundWorkerRead.RunWorkerAsync();
                    numericUpDownFPS2.Value = workFps;
                }
                catch (Exception)
                {
                    MessageBox.Show("您选择的文件不是Gif动画文件，导入失败。", "图像错误提示");
                }
            }
        }

        /// <summary>
        /// Shows fss topmost with Tag set to "new" and a title asking for the image size.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)//微语言创建动图
        {
            fss.TopMost = true;
            fss.WindowState = FormWindowState.Normal;
            fss.Tag = "new";
            fss.Text = "请确定您要生成的动图大小";
            fss.Show();
        }
        private void button4_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
        }

        private void comboBoxFONTType_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelWriteString();
            labelwz.Visible = true;
        }
        /// <summary>
        /// Rebuilds the label font from the chosen family, size and style index 0 to 4. Any other
        /// index leaves the font unchanged. Convert.ToInt32 rounds the decimal size to the nearest
        /// whole number, with halves going to the even number.
        /// </summary>
        void labelWriteString()
        {
            labelwz.ForeColor = buttonFontColor.BackColor;
            if (comboBoxFontSty.SelectedIndex == 0)
                labelwz.Font = new Font(comboBoxFONTType.Text, Convert.ToInt32(numericUpDownfont.Value), FontStyle.Regular);
            if (comboBoxFontSty.SelectedIndex == 1)
                labelwz.Font = new Font(comboBoxFONTType.Text, Convert.ToInt32(numericUpDownfont.Value), FontStyle.Bold);
            if (comboBoxFontSty.SelectedIndex == 2)
                labelwz.Font = new Font(comboBoxFONTType.Text, Convert.ToInt32(numericUpDownfont.Value), FontStyle.Italic);
            if (comboBoxFontSty.SelectedIndex == 3)
                labelwz.Font = new Font(comboBoxFONTType.Text, Convert.ToInt32(numericUpDownfont.Value), FontStyle.Underline);
            if (comboBoxFontSty.SelectedIndex == 4)
                labelwz.Font = new Font(comboBoxFONTType.Text, Convert.ToInt32(numericUpDownfont.Value), FontStyle.Strikeout);
        }
        private void buttonFontColor_Click(object sender, EventArgs e)
        {
            if (colorDialog3.ShowDialog() == DialogResult.OK)
            {
                buttonFontColor.BackColor = colorDialog3.Color;
                labelwz.ForeColor = buttonFontColor.BackColor;
            }
            labelwz.Visible = true;
        }

        private void numericUpDownfont_ValueChanged(object sender, EventArgs e)
        {
            labelWriteString();
            labelwz.Visible = true;
        }

        private void comboBoxFontSty_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelWriteString();
            labelwz.Visible = true;
        }

        /// <summary>
        /// Writes "0", "0" and 300 into the service, ccpu and times settings and saves them.
        /// </summary>
        private void buttonDelreg_Click(object sender, EventArgs e)
        {
            Settings.Default.service = "0";
            Settings.Default.ccpu = "0";
            Settings.Default.times = 300;
            Settings.Default.Save();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            pictureBoxT.Image = null;
        }

        private void tabPageCap_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the editing tab with the first frame selected, calling newGif first when frames
        /// exist but the list is empty. With no frames it opens the new-image dialog, and the size
        /// checks below still run.
        /// </summary>
        private void buttonEgif_Click(object sender, EventArgs e)
        {
            if (motoimage != null && motoimage.Count > 0)
            {
                tabControlMain.SelectedIndex = 1;
                if (listView1.Items.Count == 0)
                {
                    newGif();                   
                }
                listView1.Items[0].Selected = true;
            }
            else
            {
                buttonNew_Click(this, new EventArgs());
            }
            // Optionally shrinks picEdit to at most 430 pixels on each side, keeping the aspect
            // ratio. Example: 860 by 600 gives height (430/860*600) = 300 and width 430. The
            // height check then runs on the already reduced size.
            if (picEdit.Width > 430 || picEdit.Height > 430)
            {
                if (MessageBox.Show("是否调整为适合微博、微信发布的大小？", "调整大小提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (picEdit.Width > 430)
                    {
                        picEdit.Height = (int)(430.0 / picEdit.Width * picEdit.Height);
                        picEdit.Width = 430;
                    }
                    if (picEdit.Height > 430)
                    {
                        picEdit.Width = (int)(430.0 / picEdit.Height * picEdit.Width);
                        picEdit.Height = 430;
                    }
                }
            }
            // The label warns when either side still exceeds 450 pixels, for example when the
            // resize was declined.
            if (picEdit.Width > 450 || picEdit.Height > 450)
            {
                label34.Text = "动图宽：" + picEdit.Width.ToString() + " 高：" + picEdit.Height.ToString()+ " 本动图不合适在微博微信发布，因为长或宽超过了450像素。";
            }
            else
            {
                label34.Text = "动图宽：" + picEdit.Width.ToString() + " 高：" + picEdit.Height.ToString();
            }

        }

        private void buttonTool_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each listView2 item's Tag holds a file path, which is loaded into the picture overlay
        /// with its transparency reset to 0.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            pictureBoxT.Visible = true;
            if (((ListView)sender).FocusedItem.Index != -1)
            {
                pb.Remove();
                pictureBoxT.Image = Image.FromFile(((ListView)sender).FocusedItem.Tag.ToString());
                trackBarPtra.Value = 0;
                pb.SelectControl(pictureBoxT, e);
            }
        }

        /// <summary>
        /// RotateFlip changes the image object in place, turning it 270 degrees clockwise and
        /// swapping width and height. The Refresh is needed because the PictureBox still holds the
        /// same Image reference.
        /// </summary>
        private void buttonRoate_Click(object sender, EventArgs e)
        {
            if (pictureBoxT.Image == null) return;
            pictureBoxT.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
            pictureBoxT.Refresh(); 
        }
    }
}
