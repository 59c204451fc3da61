/*
 * Shows an image in a dialog. The image starts at native size, or shrunk to fit the panel, and can
 * be stepped in or out with buttons or dragged with the mouse. The constructor sets the image,
 * then FixRatio sizes the picture and setRatio or reLocation place it. The zoom buttons change the
 * shared ratio field in steps of 20 and call setRatio. The picture box stretches its image, so
 * resizing the box is what scales the image.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.Properties;
using TalveLix.Models;
using TalveLix.Component;

namespace YxFudao_PC.ComponentV2.Resource
{
	public class FrmImageView : BaseForm
	{
		private BaseButton2 btnClose;
		private Label lblTitle;
		private Panel pnlMain;
		private PictureBox picPreview;
		private BaseButton2 btnSmall;
		private BaseButton2 btnZoom;
		private IContainer components = null;

		/// <summary>
		/// contentImage must not be null, because FixRatio reads its size as soon as
		/// InitializeComponent has sized pnlMain.
		/// </summary>
		public FrmImageView(string title, Image contentImage)
		{
			// The controls must exist, and pnlMain must have its designed size, before the title,
			// the image and FixRatio use them.
			InitializeComponent();
			this.lblTitle.Text = title;
			this.picPreview.Image = contentImage;

			this.Resize += new System.EventHandler(this.OnResize);
			FixRatio();
		}

		
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Zoom level as a percentage of the image's own size; 100 shows it pixel for pixel.
		/// </summary>
		int ratio = 100;
		
		private void FixRatio()
		{
			// Images no larger than the panel on both axes are shown 1:1, and the ratio field
			// keeps its current value.
			if (this.picPreview.Image.Width <= this.pnlMain.Width&&
				this.picPreview.Image.Height <= this.pnlMain.Height)
			{
				this.picPreview.Width = this.picPreview.Image.Width;
				this.picPreview.Height = this.picPreview.Image.Height;
			}
			else
			{
				// Scale per axis; the smaller one fits both. A 1466x445 image in the 733x445 panel
				// gives 1.0 and 0.5, so 50% and a 733x222 picture.
				float wRatio = (float)this.pnlMain.Height / (float)this.picPreview.Image.Height;
				float hRatio = (float)this.pnlMain.Width / (float)this.picPreview.Image.Width;
				if (wRatio < 1.0f || hRatio < 1.0f) 
				{
					// Truncating rounds down, so the scaled picture never exceeds the panel.
					int newRatio = (int)((wRatio<hRatio?wRatio:hRatio)*100);
					setRatio(newRatio);
				}
			}
			reLocation();
		}
		
		private void setRatio(int ratio)
		{
			this.ratio = ratio;
			// Multiplying before dividing keeps integer precision: a 1466-pixel width at 50 gives
			// 73300 / 100 = 733.
			this.picPreview.Width = this.picPreview.Image.Width * ratio / 100 ;
			this.picPreview.Height = this.picPreview.Image.Height * ratio / 100  ;
			reLocation();
		}

		private void reLocation()
		{
			//重新定位显示图片
			int x = 0;
			int y = 0;
			// An axis where the picture is at least as large as the panel gets 0, so the picture's
			// left or top edge lines up with the panel's and the rest is reached by dragging.
			if (this.picPreview.Width < this.pnlMain.Width)
			{
				x = (this.pnlMain.Width - this.picPreview.Width) / 2;
			}
			if (this.picPreview.Height < this.pnlMain.Height)
			{
				y = (this.pnlMain.Height - this.picPreview.Height) / 2;
			}
			this.picPreview.Location = new Point(x, y);
		}

		private void zoom()
		{
			// Must stay under 200: starting from 100, the largest level reached is 180.
			int newRatio = ratio + 20;
			if (newRatio < 200)
			{
				ratio = newRatio;
				setRatio(ratio);
			}
		}

		private void small()
		{
			int newRatio = ratio - 20;
			// Must stay above 20: starting from 100, the smallest level reached is 40.
			if (newRatio > 20)
			{
				ratio = newRatio;
				setRatio(ratio);
			}
		}

		private void btnZoom_Click(object sender, EventArgs e)
		{
			zoom();
		}

		void btnSmall_Click(object sender, EventArgs e)
		{
			small();
		}
		
		Point picMouseDownPos;
		bool picMouseDown = false;

		void picPreview_MouseDown(object sender, MouseEventArgs e)
		{
			picMouseDown = true;
			// Remembers the grab point inside the picture; MouseMove measures its offsets from
			// this point.
			picMouseDownPos = e.Location;
		}

		void picPreview_MouseMove(object sender, MouseEventArgs e)
		{
			if (picMouseDown)
			{
				// e is relative to picPreview, which moves with each step, so this delta is the
				// movement since the last event.
				picPreview.Left += Convert.ToInt16(e.X-picMouseDownPos.X);
				picPreview.Top  += Convert.ToInt16(e.Y-picMouseDownPos.Y);
			}
		}

		/// <summary>
		/// Ends dragging, so mouse moves leave the picture in place until the next MouseDown.
		/// </summary>
		void picPreview_MouseUp(object sender, MouseEventArgs e)
		{
			picMouseDown = false;
		}

		protected void OnResize(object sender, EventArgs e)
		{
			// Recentres horizontally only and keeps the current top; x goes negative when the
			// picture is wider than the panel.
			int ledtX = (int)(0.5 * (this.pnlMain.Width - this.picPreview.Width));
			int ledtY = this.picPreview.Location.Y;
			this.picPreview.Location = new Point(ledtX, ledtY);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. pnlMain is anchored on all four sides, so it grows with the form.
		/// picPreview uses StretchImage, so the Width and Height set by setRatio scale the drawn
		/// image.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSmall = new BaseButton2();
			this.btnZoom = new BaseButton2();
			this.pnlMain = new Panel();
			this.picPreview = new PictureBox();
			this.lblTitle = new Label();
			this.btnClose = new BaseButton2();
			this.pnlMain.SuspendLayout();
			((ISupportInitialize)(this.picPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSmall
			// 
			this.btnSmall.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnSmall.BackColor = Color.Transparent;
			this.btnSmall.ButtonText = null;
			this.btnSmall.Enable = true;
			this.btnSmall.FillBackColor = Color.Transparent;
			this.btnSmall.FillDisableColor = Color.Transparent;
			this.btnSmall.FillFocusColor = Color.Transparent;
			this.btnSmall.FillSelectColor = Color.Transparent;
			this.btnSmall.FontColor = Color.Black;
			this.btnSmall.HoverFontColor = Color.Black;
			this.btnSmall.ImageContentSize = new Rectangle(5, 2, 20, 20);
			this.btnSmall.IsSelectd = false;
			this.btnSmall.LoadingGif = null;
			this.btnSmall.Location = new Point(71, 496);
			this.btnSmall.Margin = new Padding(4, 4, 4, 4);
			this.btnSmall.Name = "btnSmall";
			this.btnSmall.Radius = 0;
			this.btnSmall.SelectFontColor = Color.Black;
			this.btnSmall.Size = new Size(35, 25);
			this.btnSmall.TabIndex = 16;
			this.btnSmall.TextContentSize = new Rectangle(0, 0, 0, 0);
			this.btnSmall.TextFont = new Font("宋体", 15F);
			this.btnSmall.TextHorizonAlign = StringAlignment.Center;
			this.btnSmall.TextIcon = Resources.btnsmall;
			this.btnSmall.TextVerticalAlign = StringAlignment.Center;
			this.btnSmall.TooTtipString = "";
			this.btnSmall.Click += new System.EventHandler(this.btnSmall_Click);
			// 
			// btnZoom
			// 
			this.btnZoom.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnZoom.BackColor = Color.Transparent;
			this.btnZoom.ButtonText = null;
			this.btnZoom.Enable = true;
			this.btnZoom.FillBackColor = Color.Transparent;
			this.btnZoom.FillDisableColor = Color.Transparent;
			this.btnZoom.FillFocusColor = Color.Transparent;
			this.btnZoom.FillSelectColor = Color.Transparent;
			this.btnZoom.FontColor = Color.Black;
			this.btnZoom.HoverFontColor = Color.Black;
			this.btnZoom.ImageContentSize = new Rectangle(5, 2, 20, 20);
			this.btnZoom.IsSelectd = false;
			this.btnZoom.LoadingGif = null;
			this.btnZoom.Location = new Point(29, 496);
			this.btnZoom.Margin = new Padding(4, 4, 4, 4);
			this.btnZoom.Name = "btnZoom";
			this.btnZoom.Radius = 0;
			this.btnZoom.SelectFontColor = Color.Black;
			this.btnZoom.Size = new Size(36, 25);
			this.btnZoom.TabIndex = 15;
			this.btnZoom.TextContentSize = new Rectangle(0, 0, 0, 0);
			this.btnZoom.TextFont = new Font("宋体", 15F);
			this.btnZoom.TextHorizonAlign = StringAlignment.Center;
			this.btnZoom.TextIcon = Resources.btnzoom;
			this.btnZoom.TextVerticalAlign = StringAlignment.Center;
			this.btnZoom.TooTtipString = "";
			this.btnZoom.Click += new System.EventHandler(this.btnZoom_Click);
			// 
			// pnlMain
			// 
			this.pnlMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.pnlMain.Controls.Add(this.picPreview);
			this.pnlMain.Location = new Point(29, 44);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new Size(733, 445);
			this.pnlMain.TabIndex = 13;
			// 
			// picPreview
			// 
			this.picPreview.BackgroundImageLayout = ImageLayout.None;
			this.picPreview.Location = new Point(0, 3);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new Size(522, 413);
			this.picPreview.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picPreview.TabIndex = 0;
			this.picPreview.TabStop = false;
			this.picPreview.MouseDown += new MouseEventHandler(this.picPreview_MouseDown);
			this.picPreview.MouseMove += new MouseEventHandler(this.picPreview_MouseMove);
			this.picPreview.MouseUp += new MouseEventHandler(this.picPreview_MouseUp);
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lblTitle.Location = new Point(27, 17);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(57, 30);
			this.lblTitle.TabIndex = 2;
			this.lblTitle.Text = "标题";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnClose.BackColor = Color.Transparent;
			this.btnClose.ButtonText = null;
			this.btnClose.Enable = true;
			this.btnClose.FillBackColor = Color.Transparent;
			this.btnClose.FillDisableColor = Color.Transparent;
			this.btnClose.FillFocusColor = Color.Transparent;
			this.btnClose.FillSelectColor = Color.Transparent;
			this.btnClose.FontColor = Color.Black;
			this.btnClose.HoverFontColor = Color.Black;
			this.btnClose.ImageContentSize = new Rectangle(0, 0, 17, 17);
			this.btnClose.IsSelectd = false;
			this.btnClose.LoadingGif = null;
			this.btnClose.Location = new Point(763, 12);
			this.btnClose.Margin = new Padding(4, 4, 4, 4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Radius = 0;
			this.btnClose.SelectFontColor = Color.Black;
			this.btnClose.Size = new Size(17, 17);
			this.btnClose.TabIndex = 1;
			this.btnClose.TextContentSize = new Rectangle(0, 0, 0, 0);
			this.btnClose.TextFont = new Font("宋体", 15F);
			this.btnClose.TextHorizonAlign = StringAlignment.Center;
			this.btnClose.TextIcon = Resources.closeDefault;
			this.btnClose.TextVerticalAlign = StringAlignment.Center;
			this.btnClose.TooTtipString = "";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FrmImageView
			// 
			this.AutoScaleDimensions = new SizeF(9F, 18F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(792, 533);
			this.Controls.Add(this.btnSmall);
			this.Controls.Add(this.btnZoom);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.btnClose);
			this.EnabledShadow = true;
			this.Name = "FrmImageView";
			this.Text = "FrmImageView";
			this.pnlMain.ResumeLayout(false);
			((ISupportInitialize)(this.picPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
