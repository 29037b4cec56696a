/*
 * Form event handlers for an animated-image editor. A background worker decodes a GIF file into
 * the motoimage frame list and reports progress to the UI thread, then the completion handler
 * either shows an error or continues through button1_Click. Other handlers mirror the preview
 * picture or rebuild it with per-pixel transparency, resize the edit picture and its drawing
 * surface, switch tabs, check or uncheck all frames, and release components on disposal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using AliceGif;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Windows.Forms;





namespace soldatec
{
	/// <summary>
	/// Form1 的摘要说明。
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void buttonXCHANGE_Click(object sender, System.EventArgs e)
		{
			// RotateFlip on a null image would throw, so an empty preview is ignored.
			if (pictureBoxT.Image == null)
				return;
			// The bitmap is mirrored in place and not reassigned, so Refresh is what makes the
			// PictureBox repaint.
			pictureBoxT.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
			pictureBoxT.Refresh();
		}

		private void buttonSize_Click(object sender, EventArgs e)
		{
			picEdit.Height = 300;
			pictureBoxdraw.Width = picEdit.Width;
			pictureBoxdraw.Height = picEdit.Height;
		}

		private void buttonSize_Click_1(object sender, EventArgs e)
		{
			fss.Show();
		}

		/// <summary>
		/// Runs on the worker thread, so progress bar updates are run on the UI thread with
		/// Invoke rather than set directly. Invoke waits, so each update shows the value just set.
		/// </summary>
		private void backgroundWorkerRead_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			processRateRead = 10;
			MethodInvoker invoker = new MethodInvoker(this.processbarR);

			GifDecoder gifDecoder = new GifDecoder();
			gifDecoder.Read(gifpath);
			// Only the first frame's delay sets workFps. A delay of 0 becomes 200, giving 1000 /
			// 200 = 5; a delay of 40 gives 25. A delay above 1000 gives 0 through integer
			// division.
			int firstDelay = gifDecoder.GetDelay(0);
			if (firstDelay == 0) firstDelay = 200;
			workFps = 1000 / firstDelay;

			int fnums = gifDecoder.GetFrameCount();
			for (int i = 0; i < fnums; i++)
            {
				processRateRead = 50;
				motoimage.Add(gifDecoder.GetFrame(i));
				// The value is computed before the Invoke, so it is the one displayed. With 4
				// frames, i = 0 shows 50 / 4 = 12 and i = 3 shows 350 / 4 = 87.
				processRateRead = (i * 100 + 50) / fnums;
				this.Invoke(invoker);
			}

		}



		private void processbarR()
		{
			progressBarRead.Value = processRateRead;
		}

		private void backgroundWorkerRead_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// RunWorkerCompleted runs on the UI thread. e.Error is set when DoWork threw, for
			// example when the decoder could not read the file.
			progressBarRead.Value = 0;
			groupBoxRead.Visible = false;
			if (e.Error != null)
			{
				MessageBox.Show("您选择的文件不是Gif动画文件，导入失败。", "图像错误提示");
				return;
			}
			// Processing continues only after a successful read, so motoimage holds every decoded
			// frame at this point.
			button1_Click(this, new EventArgs());
        }

		private void 退出XToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void 内容CToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.vendor.example/cp.aspx?id=10");
		}

		private void 写入文字ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		 tabControl1.SelectedIndex=1;
		}

		private void toolStripMenuItem5_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedIndex=3;
		}

		private void toolStripMenuItem9_Click(object sender, EventArgs e)
		{
			pb.SelectControl(picEdit, new EventArgs());
		}

		private void pictureBoxdraw_SizeChanged(object sender, EventArgs e)
		{
			// The old bitmap is disposed to free its GDI handle. The null-conditional covers the
			// first call, before any bitmap exists.
			imgedit?.Dispose();
			imgedit = new Bitmap(pictureBoxdraw.Width, pictureBoxdraw.Height);
			this.pictureBoxdraw.Image = imgedit;
		}

		private void numQxd_ValueChanged(object sender, EventArgs e)
		{
			pb.Remove();
			// numQxd.Value is a decimal, so the fraction survives the division. A value of 50 on a
			// 300-pixel-high image gives 150.
			picEdit.Height = (int)(picEdit.Image.Height * (numQxd.Value / 100));
			picEdit.Width = (int)(picEdit.Image.Width * (numQxd.Value / 100));
		}

		/// <summary>
		/// Copies only pixels whose red, green and blue are all nonzero, with their alpha set to alpha.
		/// Other pixels keep the new bitmap's initial value. Shows the error and returns null on
		/// failure.
		/// </summary>
		public unsafe Bitmap PTransparentAdjust(Bitmap src, int alpha)
		{
			try
			{
				int width = src.Width;
				int height = src.Height;
				Bitmap result = new Bitmap(src.Width, src.Height, PixelFormat.Format32bppArgb);
				// Both lock calls request 32bpp ARGB, so each pixel is 4 bytes in B, G, R, A
				// order, matching the offsets below.
				BitmapData bi = src.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				BitmapData bi2 = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
				byte* srcPixel = (byte*)bi.Scan0.ToPointer();
				byte* dstPixel = (byte*)bi2.Scan0.ToPointer();
				for (int i = 0; i < height; i++)
				{
					for (int j = 0; j < width; j++)
					{
						byte red = srcPixel[2];
						byte green = srcPixel[1];
						byte blue = srcPixel[0];
						// A pixel with any zero channel is skipped. For example, (R 0, G 255, B
						// 255) stays at the result bitmap's initial value.
						if (red != 0 && green != 0 && blue != 0) {
							*(dstPixel + 1) = green;
							*(dstPixel + 2) = red;
							*(dstPixel + 3) = (byte)alpha;
							*(dstPixel + 0) = blue;
						}
					
						srcPixel += 4;
						dstPixel += 4;
					}
					// This skips padding at the end of each row. Both bitmaps have the same size
					// and format, so one stride serves both pointers.
					srcPixel += bi.Stride - width * 4;
					dstPixel += bi.Stride - width * 4;
				}
				src.UnlockBits(bi);
				result.UnlockBits(bi2);
				return result;
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
				return null;
			}
		}

		private void trackBar1_Scroll(object sender, EventArgs e)
		{
			// The old image is kept so it can be disposed after the new one is assigned. On
			// failure the method returns null, which clears the picture.
			Image adjusted = pictureBoxT.Image;
			// The trackbar is inverted: a value of 0 gives full alpha 255. Each scroll step
			// re-applies the adjustment to the already adjusted image.
			pictureBoxT.Image = PTransparentAdjust((Bitmap)(pictureBoxT.Image), (255 - trackBarPtra.Value));
			adjusted?.Dispose();
		}

		private void listView2_KeyDown(object sender, KeyEventArgs e)
		{
			pictureBoxT.Visible = true;
			pb.SelectControl(pictureBoxT, e);
		}

		private void listView2_Enter(object sender, EventArgs e)
		{
			pictureBoxT.Visible = true;
			pb.SelectControl(pictureBoxT, e);
		}

		private void picEdit_DoubleClick(object sender, EventArgs e)
		{
			pb.SelectControl(picEdit, new EventArgs());
		}

		private void buttonDrawlineR_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedIndex = 0;
		}

		private void buttonDimgR_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedIndex = 0;
		}

		private void button1_Click_1(object sender, EventArgs e)
		{
			tabControl1.SelectedIndex = 0;
		}

		private void textBoxwz_Click(object sender, EventArgs e)
		{labelwz.Visible=true;
		}

		private void trackBarZtm_Scroll(object sender, EventArgs e)
		{labelwz.Visible=true;
		}

		private void numericUDSS_ValueChanged(object sender, EventArgs e)
		{labelwz.Visible=true;
		}

		private void checkBoxWZZJ_CheckedChanged(object sender, EventArgs e)
		{labelwz.Visible=true;
		}

		private void checkBoxwz_CheckedChanged(object sender, EventArgs e)
		{labelwz.Visible=true;
		}

		private void 注册为收费版ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Hide();
			// The form hides itself, and softpb decides which tag the next form receives: "noreg"
			// when softpb is 0, otherwise "reg".
			if (softpb == 0)

			{
				f4.Tag = "noreg" ;
				f4.Show();
				f4.StartPosition = FormStartPosition.CenterScreen;
			}
			else
			{
				f4.Tag = "reg";
				f4.Show();
				f4.StartPosition = FormStartPosition.CenterScreen;
			}
		}

		private void pictureBoxT_Click(object sender, EventArgs e)
		{
			pb.Remove();
			pb.SelectControl(pictureBoxT, e);
		}

		private void buttonDeleCHECK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < listView1.Items.Count; i++)
			{
				listView1.Items[i].Checked = false;
			}
			// The label is rebuilt from CheckedItems after the loop, so it shows the actual
			// checked count.
			labelTag.Text = "选中的帧数：" + listView1.CheckedItems.Count.ToString() + "幅";
        }

		private void buttonSelectC_Click(object sender, EventArgs e)

		{
			for (int i = 0; i < listView1.Items.Count; i++)
			{
				listView1.Items[i].Checked = true;
			}
			labelTag.Text = "选中的帧数：" + listView1.CheckedItems.Count.ToString() + "幅";
		}

		private void buttonNewBC_Click(object sender, EventArgs e)
		{
			if (colorDialog4.ShowDialog() == DialogResult.OK)
			{
				buttonNewBC.BackColor = colorDialog4.Color;
			}
		}

		private void buttonResize_Click(object sender, EventArgs e)
		{
			pb.SelectControl(picEdit, new EventArgs());
			MessageBox.Show("请拖动上图调节动图大小。", "动图大小调节");
		}

		private void picEdit_SizeChanged(object sender, EventArgs e)
		{
            // If either side exceeds 450 pixels, the size label adds a warning that the image is
            // too large for posting on Weibo or WeChat.
            if (picEdit.Width > 450 || picEdit.Height> 450)
				label34.Text = "动图宽：" + picEdit.Width + " 高：" + picEdit.Height + " 本动图不合适在微博微信发布，因为长或宽超过了450像素。";
			else
				label34.Text = "动图宽：" + picEdit.Width + " 高：" + picEdit.Height;
		}
	
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on explicit disposal. The base class is always called
			// so it can release its own handles.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		
	}
}
