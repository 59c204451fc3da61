/*
 * Shows a rounded one-line hint that tells the teacher whether a page has been scored, with a
 * clickable label that opens the score dialog. SetCurShowIndex binds a ScoreIndexHintModel, and
 * the dialog callback later shares that model, writing the score into it and patching it to the
 * server. BuildRoundPath supplies one rounded outline that clips the control at creation and
 * outlines its border on each paint. DrawStuIndexCourseEndImg reuses the same shape to render a
 * separate bitmap of the page-end message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.ClassRoom_new
{
	public class IndexScoreStatusHint : UserControl
	{
		public ScoreIndexHintModel scoreHint;

		private int radius;

		/// <summary>
		/// Negative values are clamped to 0, and every set repaints the control at once.
		/// </summary>
		[Description("圆角弧度(0为不要圆角)")]
		[Browsable(true)]
		public int Radius
		{
			get
			{
				return radius;
			}
			set
			{
				if (value < 0)
				{
					radius = 0;
				}
				else
				{
					radius = value;
				}
				base.Refresh();
			}
		}

		private Label lbl_img;

		private Label lbl_tipstring;

		private Label lbl_btnScore;

		public Point defaultLocation = default(Point);

		public int indexItem = 0;

		public bool flagCurBeSocred = false;

		/// <summary>
		/// This pixel-sized font is used by the tip label (set in the constructor) and by
		/// DrawStuIndexCourseEndImg for measuring and drawing, so both show text at the same size.
		/// </summary>
		private Font Indexfont = new Font("Microsoft YaHei UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);

		private Brush textbrush = new SolidBrush(Color.FromArgb(119, 135, 149));

		private IContainer components = null;

		public IndexScoreStatusHint()
		{
			InitializeComponent();
			// SetStyles runs after InitializeComponent, so its AutoScaleMode.None replaces the
			// designer's Font scaling. The designer font on the tip label is then replaced by
			// Indexfont.
			SetStyles();
			lbl_tipstring.Font = Indexfont;
		}

		public void SetCurShowIndex(UserType user, ScoreIndexHintModel scoreHintIndex, bool bPreScored)
		{
			if (scoreHintIndex == null)
			{
				return;
			}
			scoreHint = scoreHintIndex;
			// Only the teacher view changes the text and the score button. For other users the
			// label is only refreshed. A null model leaves everything as it was.
			if (user == UserType.teacher)
			{
				if (bPreScored)
				{
					lbl_tipstring.Text = string.Format("第{0}张内容讲解结束，并且你已给学生打分！", scoreHintIndex.index.ToString());
					lbl_btnScore.Visible = false;
				}
				else
				{
					lbl_tipstring.Text = string.Format("第{0}张内容讲解结束，但你还没给学生打分，", scoreHintIndex.index.ToString());
					lbl_btnScore.Visible = true;
				}
			}
			lbl_tipstring.Refresh();
		}

		private void SetStyles()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
			base.AutoScaleMode = AutoScaleMode.None;
		}

		public void SetDefaultLocation(Point targetpoint)
		{
			defaultLocation = targetpoint;
			base.Location = defaultLocation;
		}

		/// <summary>
		/// Returns the stored home position rather than the current Location, so the hint can be
		/// put back after it has been moved.
		/// </summary>
		public Point GetDefaultLocaitonPoint()
		{
			return new Point(defaultLocation.X, defaultLocation.Y);
		}

		/// <summary>
		/// ForbidRedraw and AllowRedraw send the same message to the window handle, with 0 and with
		/// 1. AllowRedraw then calls Refresh to repaint.
		/// </summary>
		public void ForbidRedraw()
		{
			Win32.SendMessage(base.Handle, 11, 0, 0);
		}

		public void AllowRedraw()
		{
			Win32.SendMessage(base.Handle, 11, 1, 0);
			Refresh();
		}

		private void lbl_btnScore_Click(object sender, EventArgs e)
		{
			if (sender != null)
			{
				FrmScore frmScore = new FrmScore();
				frmScore.SetFrmScoreIndex(scoreHint);
				// The picked score goes on the page's model and to the server, as the board's own
				// score button does.
				frmScore.ScoreValDelegateCallBack += (int val) =>
				{
					// The score is stored first because CanPostSocreVal requires hasScore and a
					// non-negative value. If the patch fails, hasPostScoreInfo stays false, so
					// TeacherScoreDataManager.CheckAllAndUploadAgain can send it again.
					scoreHint.hasScore = true;
					scoreHint.teacherScoreValue = val;
					if (scoreHint.CanPostSocreVal() && TeacherFlatApi.PatchCollectPicInfo(scoreHint.GetCollectPicInfo()).CurrentErrorType == ErrorCode.SUCCESS)
					{
						scoreHint.hasPostScoreInfo = true;
					}
				};
				// The toast and the label switch depend only on the dialog returning OK, not on
				// whether the patch succeeded.
				if (frmScore.ShowDialog() == DialogResult.OK)
				{
					ToastShowControl.ShowToast(ToastType.Success, "打分成功！");
					lbl_tipstring.Text = string.Format("第{0}张内容讲解结束，并且你已给学生打分！", scoreHint.index.ToString());
					lbl_btnScore.Visible = false;
					AllowRedraw();
				}
			}
		}

		/// <summary>
		/// Returns a new bitmap owned by the caller, showing the tip icon and the page-end text on
		/// the control's BackColor. The corners are rounded when isEllipse is true.
		/// </summary>
		public Image DrawStuIndexCourseEndImg(int index, bool isEllipse)
		{
			Graphics graphics = CreateGraphics();
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			graphics.CompositingQuality = CompositingQuality.HighQuality;
			string text = $"第{index}张内容讲解结束";
			SizeF sizeF = graphics.MeasureString(text, Indexfont);
			Image image = lbl_img.Image;
			int heightPadding = 10;
			int widthPadding = 25;
			int iconGap = 5;
			// Width is the icon width plus the text width plus 25. Height is the taller of icon
			// and text, plus 10. For a 20x20 icon and text measuring 150x19, the bitmap is 195x30,
			// the icon sits at (17, 5) and the text at (42, 5).
			int imgWidth = (int)(image.Width + sizeF.Width) + widthPadding;
			int imgHeight = ((!((double)sizeF.Height > image.Height)) ? image.Height : ((int)sizeF.Height)) + heightPadding;
			Point point = new Point((imgWidth - (int)sizeF.Width) / 2 - iconGap, (imgHeight - image.Height) / 2);
			Graphics imgGraphics = null;
			Image indexImg = new Bitmap(imgWidth, imgHeight);
			imgGraphics = Graphics.FromImage(indexImg);
			SizeF drawnTextSize = imgGraphics.MeasureString(text, Indexfont);
			Console.WriteLine("szStr = {0},_draw_szStr = {1}", sizeF, drawnTextSize);
			Brush brush = new SolidBrush(BackColor);
			if (isEllipse)
			{
				DrawBackImage(imgGraphics, brush, imgWidth, imgHeight);
			}
			else
			{
				imgGraphics.FillRectangle(brush, 0, 0, indexImg.Width, indexImg.Height);
			}
			imgGraphics.DrawImage(image, point);
			imgGraphics.DrawString(text, Indexfont, textbrush, point.X + image.Width + iconGap, point.Y);
			brush.Dispose();
			return indexImg;
		}

		public void DrawBackImage(Graphics _drawGraphics, Brush brush, int width, int height)
		{
			if (brush != null)
			{
				int angle = 30;
				GraphicsPath roundPath = BuildRoundPath(angle, width, height);
				_drawGraphics.FillPath(brush, roundPath);
				roundPath.Dispose();
			}
		}

		public GraphicsPath GetRoundPath(int angle = 30)
		{
			return BuildRoundPath(angle, base.Width, base.Height);
		}

		/// <summary>
		/// angle is the side of each corner arc's bounding square, not degrees. The quarter arcs
		/// run clockwise from the top-left, and CloseAllFigures joins them with straight edges. At
		/// the designer size of 376x30 with 30, the short ends become full semicircles. With 0, the
		/// else branch gives a plain full-size rectangle.
		/// </summary>
		private GraphicsPath BuildRoundPath(int angle, int width, int height)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			int x = 0;
			int y = 0;
			if (angle > 0)
			{
				graphicsPath.AddArc(x, y, angle, angle, 180f, 90f);
				graphicsPath.AddArc(width - angle, y, angle, angle, 270f, 90f);
				graphicsPath.AddArc(width - angle, height - angle, angle, angle, 0f, 90f);
				graphicsPath.AddArc(x, height - angle, angle, angle, 90f, 90f);
				graphicsPath.CloseAllFigures();
			}
			else
			{
				graphicsPath.AddLine(x + angle, y, width - angle, y);
				graphicsPath.AddLine(width, y + angle, width, height - angle);
				graphicsPath.AddLine(width - angle, height, x + angle, height);
				graphicsPath.AddLine(x, y + angle, x, height - angle);
				graphicsPath.CloseAllFigures();
			}
			return graphicsPath;
		}

		/// <summary>
		/// The Region clips away everything outside the rounded path. It is built only here, from
		/// the size at creation; ResizeRedraw repaints on resize but does not rebuild it.
		/// </summary>
		protected override void OnCreateControl()
		{
			GraphicsPath roundPath = GetRoundPath();
			base.Region = new Region(roundPath);
			base.OnCreateControl();
			roundPath.Dispose();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			GraphicsPath roundPath = GetRoundPath();
			Graphics graphics = pe.Graphics;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			graphics.CompositingQuality = CompositingQuality.HighQuality;
			// A 0.5 px white outline is drawn along the same path after the base painting.
			graphics.DrawPath(new Pen(new SolidBrush(Color.White), 0.5f), roundPath);
			roundPath.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lbl_img = new System.Windows.Forms.Label();
			this.lbl_tipstring = new System.Windows.Forms.Label();
			this.lbl_btnScore = new System.Windows.Forms.Label();
			base.SuspendLayout();
			this.lbl_img.BackColor = System.Drawing.Color.Transparent;
			this.lbl_img.ForeColor = System.Drawing.Color.Transparent;
			this.lbl_img.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_tips;
			this.lbl_img.Location = new System.Drawing.Point(3, 4);
			this.lbl_img.Name = "lbl_img";
			this.lbl_img.Size = new System.Drawing.Size(30, 23);
			this.lbl_img.TabIndex = 4;
			this.lbl_tipstring.BackColor = System.Drawing.Color.Transparent;
			this.lbl_tipstring.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lbl_tipstring.ForeColor = System.Drawing.Color.FromArgb(119, 135, 149);
			this.lbl_tipstring.Location = new System.Drawing.Point(32, 4);
			this.lbl_tipstring.Name = "lbl_tipstring";
			this.lbl_tipstring.Size = new System.Drawing.Size(283, 23);
			this.lbl_tipstring.TabIndex = 5;
			this.lbl_tipstring.Text = "第6张内容讲解结束，但你还没给学生打分，";
			this.lbl_tipstring.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_btnScore.BackColor = System.Drawing.Color.Transparent;
			this.lbl_btnScore.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_btnScore.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lbl_btnScore.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
			this.lbl_btnScore.Location = new System.Drawing.Point(304, 4);
			this.lbl_btnScore.Name = "lbl_btnScore";
			this.lbl_btnScore.Size = new System.Drawing.Size(70, 23);
			this.lbl_btnScore.TabIndex = 6;
			this.lbl_btnScore.Text = "立即打分>";
			this.lbl_btnScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_btnScore.Click += new System.EventHandler(lbl_btnScore_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(223, 226, 229);
			base.Controls.Add(this.lbl_btnScore);
			base.Controls.Add(this.lbl_tipstring);
			base.Controls.Add(this.lbl_img);
			base.Name = "IndexScoreStatusHint";
			base.Size = new System.Drawing.Size(376, 30);
			base.ResumeLayout(false);
		}
	}
}
