/*
 * One clickable label is built for each value of FeedBackQuestion when the control is constructed.
 * Clicking a label clears every highlight, marks the chosen label, then shows a feedback dialog
 * modally, picking the form by the global in-class flag. The pin button only toggles IsLook, which
 * swaps its icon and tooltip. The close button only raises CloseEvent, so hiding the page is up to
 * the subscriber.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View.ClassRoom_new;

namespace CaldeTix.Component.More
{
    /// <summary>
    /// Stand-in for the kit's "常见问题" page of the classroom right container
    /// (DrawBoardRightContainer). It lists the common classroom problems (FeedBackQuestion
    /// descriptions); choosing one opens the program's classroom feedback form (FrmClassFeedback)
    /// so the problem can be reported, or, outside a class, the general feedback (FrmFeedBack).
    /// The pin and close buttons work as in FrmImDocker.
    /// </summary>
    public class ucCommonQuetion : UserControl
    {
        /// <summary>
        /// Public delegate field; it stays null until someone subscribes, which btnClose_Click
        /// checks.
        /// </summary>
        public EventHandler CloseEvent;

        /// <summary>
        /// Starts unpinned, matching the icon and tooltip that InitializeComponent sets.
        /// </summary>
        private bool isLock = false;

        private Label lblTitle;
        private BaseButton2 btnDock;
        private BaseButton2 btnClose;
        private FlowLayoutPanel pnlList;
        private IContainer components = null;

        public ucCommonQuetion()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since pnlList is created there.
            initQuestions();
        }

        /// <summary>
        /// Pinned state; the dock button's icon and tooltip follow it.
        /// </summary>
        public bool IsLook
        {
            get { return isLock; }
            set
            {
                isLock = value;
                // Setting false restores exactly the icon and tooltip that InitializeComponent
                // gives.
                btnDock.TextIcon = isLock ? CaldeTix.Properties.Resources.pointpower_icon_quxiao2 : CaldeTix.Properties.Resources.pointpower_icon_fixed_2x;
                btnDock.TooTtipString = isLock ? "取消固定" : "固定";
            }
        }

        /// <summary>
        /// Puts the page back as it is when first opened: no question marked, list at the top.
        /// </summary>
        public void ResetUi()
        {
            foreach (Control c in pnlList.Controls)
            {
                // Transparent lets the panel's white show through, which removes the highlight.
                c.BackColor = Color.Transparent;
            }
            if (pnlList.Controls.Count > 0)
            {
                pnlList.ScrollControlIntoView(pnlList.Controls[0]);
            }
        }

        private void initQuestions()
        {
            // Enum.GetValues returns the values sorted by their numeric value, which fixes the
            // order of the rows.
            foreach (FeedBackQuestion q in Enum.GetValues(typeof(FeedBackQuestion)))
            {
                Label item = new Label();
                item.AutoSize = false;
                item.Size = new Size(290, 36);
                item.Margin = new Padding(0);
                item.Padding = new Padding(12, 0, 0, 0);
                item.TextAlign = ContentAlignment.MiddleLeft;
                item.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
                item.ForeColor = Color.FromArgb(51, 51, 51);
                item.Cursor = Cursors.Hand;
                item.Text = EnumHelper.GetDescription(q, true);
                item.Click += (s, e) =>
                {
                    // Clearing first keeps at most one label highlighted.
                    ResetUi();
                    item.BackColor = Color.FromArgb(225, 239, 254);
                    // In class the problem goes to the classroom feedback of this lesson; outside
                    // a class (the main window's help menu) to the general feedback.
                    Form feedback = TalveLix.Common.Global.g_isInClassRooom ? (Form)new FrmClassFeedback() : new CaldeTix.Component.Feedback.FrmFeedBack();
                    feedback.StartPosition = FormStartPosition.CenterScreen;
                    // ShowDialog blocks until the form is closed; the highlight stays until the
                    // next click or ResetUi.
                    feedback.ShowDialog();
                };
                pnlList.Controls.Add(item);
            }
        }

        private void btnDock_Click(object sender, EventArgs e)
        {
            // The setter also updates the button's icon and tooltip.
            IsLook = !IsLook;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseEvent != null)
            {
                CloseEvent.Invoke(sender, e);
            }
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
        /// The list sits at (3,45) and is anchored on all sides, so it stretches with the control
        /// from its 317 x 607 design size, while both buttons stay at the top right.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.btnDock = new BaseButton2();
            this.btnClose = new BaseButton2();
            this.pnlList = new FlowLayoutPanel();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "常见问题";
            this.btnDock.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnDock.Cursor = Cursors.Hand;
            this.btnDock.Enable = true;
            this.btnDock.ImageContentSize = new Rectangle(0, 0, 17, 17);
            this.btnDock.Location = new Point(256, 12);
            this.btnDock.Name = "btnDock";
            this.btnDock.Size = new Size(17, 17);
            this.btnDock.TextIcon = CaldeTix.Properties.Resources.pointpower_icon_fixed_2x;
            this.btnDock.TooTtipString = "固定";
            this.btnDock.Click += new EventHandler(this.btnDock_Click);
            this.btnClose.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Enable = true;
            this.btnClose.ImageContentSize = new Rectangle(0, 0, 17, 17);
            this.btnClose.Location = new Point(289, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(17, 17);
            this.btnClose.TextIcon = CaldeTix.Properties.Resources.btnclose;
            this.btnClose.TooTtipString = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.pnlList.AutoScroll = true;
            this.pnlList.FlowDirection = FlowDirection.TopDown;
            this.pnlList.WrapContents = false;
            this.pnlList.Location = new Point(3, 45);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new Size(314, 560);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnDock);
            this.Controls.Add(this.btnClose);
            this.Name = "ucCommonQuetion";
            this.Size = new Size(317, 607);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
