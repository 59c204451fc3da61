/*
 * Displays a titled handout image inside a panel, scaled down to fit the control's width, and
 * redraws it when a download notice for the same id arrives. RefreshData stores the metadata and
 * sizes the picture through fixContentSize and fixTiganImge, which OnSizeChanged also calls on
 * each resize. Notices come through the message dispatcher, which the control registers with in
 * its constructor and leaves in Dispose. Matching notices are moved to the UI thread before
 * RefreshData runs again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.Properties;
using TalveLix.Models;
using TalveLix.Component;
using YxFudao_PC.SynerelApi;


namespace YxFudao_PC.ComponentV2.Resource
{
	public class ucJiangyiContent : UserControl,IUIMessageHandler
	{
		private LessonImgMeta resInfo;
		private PictureBox picTigan;
		private Label lblTitle;
		private BasePanel pnlContent;
		private IContainer components = null;

		public ucJiangyiContent()
		{
			InitializeComponent();
			this.picTigan = new PictureBox();
			// StretchImage makes the Width and Height that fixTiganImge sets scale the drawn
			// image.
			this.picTigan.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pnlContent.ControlAdd(this.picTigan);
			// Registers for dispatcher messages; IsInterestEvent accepts only ResDownLoadState.
			UIMessageDisptcher.Instance.RegisterMessageHandler(this);
		}
		
		public void RefreshData(LessonImgMeta resInfo)
		{
			// resInfo must not be null, because ShowTitle is read from it. A null CacheImage
			// clears the picture but leaves its size unchanged, since fixTiganImge returns early.
			this.resInfo = resInfo;
			this.lblTitle.Text = resInfo.ShowTitle;
			this.picTigan.Image = resInfo.CacheImage;
			this.fixContentSize();
		}
		
		private void fixContentSize()
		{
			// OnSizeChanged already fires while InitializeComponent sets Size, before picTigan is
			// created.
			if(this.picTigan == null)
				return;
			this.fixTiganImge();
			return;
		}
		
		private bool fixTiganImge()
		{
			if(this.resInfo == null)
				return false;
			LessonImgMeta resInfo = this.resInfo;
			System.Drawing.Image image = resInfo.CacheImage;
			if(image == null)
				return false;
			int newWidth = picTigan.Width;
			int newHeigh = picTigan.Height;
			// Compared with the control width, not pnlContent. Wider images are scaled to Width-10
			// keeping aspect: at 640 wide, 1260x900 becomes 630x450.
			if(image.Width  <= this.Width)
			{
				newWidth = image.Width;
				newHeigh = image.Height;
			}
			else
			{
				// The 10 pixels are kept as a margin out of the control's width.
				float ratio = (float)(this.Width-10)/(float)image.Width;
				newWidth = (int)(image.Width*ratio);
				newHeigh = (int)(image.Height*ratio);
			}
			// True only when the height changes.
			bool flag = newHeigh != picTigan.Height;
			if (newWidth != this.picTigan.Width)
				this.picTigan.Width = newWidth;
			if(newHeigh != this.picTigan.Height)
				this.picTigan.Height = newHeigh;
			return flag;
		}
		
		protected override void OnSizeChanged(EventArgs e)
		{
			// Scaling depends on this.Width, so each resize refits the picture.
			fixContentSize();
			base.OnSizeChanged(e);
		}
		
		private void resImageStateHandle() 
		{
			// Download notices can arrive off the UI thread; BeginInvoke queues this call onto it
			// without waiting.
			if (this.InvokeRequired) 
			{
				MethodInvoker method = null;
				if (method==null) 
				{
					method = delegate()
					{
						// Runs again on the UI thread, where InvokeRequired is false, and reads
						// resInfo as it is at that moment.
						resImageStateHandle();
					};
				}
				this.BeginInvoke(method);
			} 
			else 
			{
				Console.WriteLine("[ucJiangContent:resImageStateHandle] excute metaid:{0}", this.resInfo.id);
				this.RefreshData(this.resInfo);
			}
		}

		#region IUIMessageHandler implementation
		public virtual bool IsInterestEvent(string eventname)
		{
			if(eventname == "ResDownLoadState")
				return true;
			return false;
		}
		
		public virtual void HandleMessage(string eventname, object data=null, CallBackDlg callback=null)
		{
			if(eventname == "ResDownLoadState")
			{
				// data must be non-null here; only notices whose id matches the shown handout
				// refresh it.
				if(this.resInfo != null && data.ToString() == this.resInfo.id)
					this.resImageStateHandle();
			}
		}
		public virtual string GetHandlerName()
		{
			return this.GetHashCode().ToString();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Undoes the constructor's registration with the dispatcher.
			if (disposing)
				UIMessageDisptcher.Instance.UnRegisterMessageHandler(this);
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.pnlContent = new BasePanel();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
			this.lblTitle.ForeColor = Color.FromArgb(6, 26, 89);
			this.lblTitle.Location = new Point(16, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(39, 19);
			this.lblTitle.TabIndex = 8;
			this.lblTitle.Text = "标题";
			// 
			// pnlContent
			// 
			this.pnlContent.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.pnlContent.BackColor = Color.Transparent;
			this.pnlContent.EnableMouseEntry = false;
			this.pnlContent.Location = new Point(21, 45);
			this.pnlContent.Margin = new Padding(0);
			this.pnlContent.Name = "pnlContent";
			this.pnlContent.Size = new Size(595, 388);
			this.pnlContent.TabIndex = 10;
			// 
			// ucJiangyiContent
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pnlContent);
			this.Name = "ucJiangyiContent";
			this.Size = new Size(640, 443);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
