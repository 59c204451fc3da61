// Stands in for the missing TeacherChoiceItem, one bound teacher of the student's "book a class"
// tab (ucOrderClassTeacherSelecter), written from its caller: built from the RelationshipInfo
// (info), Selected marks the chosen teacher, DrawHeadImage shows the teacher's photo (null: the
// default head), and the "去约课" button raises OnGotoOrderEvent.
using System;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    /// <summary>
    /// 约课老师选择项
    /// </summary>
    public class TeacherChoiceItem : UserControl
    {
        private HeadImage headImage;
        private Label lbl_name;
        private Label lbl_subject;
        private Button btn_gotoOrder;
        /// <summary>
        /// OnPaint reads this field to choose the border, and the Selected setter also sets the
        /// background. Change it only through Selected so the background and the border stay in
        /// step.
        /// </summary>
        private bool selected = false;

        /// <summary>
        /// 老师信息
        /// </summary>
        public RelationshipInfo info;

        /// <summary>
        /// 点击“去约课”
        /// </summary>
        public event EventHandler OnGotoOrderEvent;

        public bool Selected
        {
            get { return selected; }
            set
            {
                // The setter does not compare with the old value, so assigning the same value
                // still resets the background and repaints.
                selected = value;
                this.BackColor = selected ? Color.FromArgb(235, 245, 255) : Color.White;
                // Invalidate forces OnPaint to run again, so the border width and colour follow
                // the new state.
                Invalidate();
            }
        }

        /// <summary>
        /// 老师头像，null时显示默认头像
        /// </summary>
        public Image DrawHeadImage
        {
            get { return headImage.HeadImageIcon; }
            // A null value is replaced by Resources.headdefault, so this setter never hands null
            // to headImage.
            set { headImage.HeadImageIcon = value ?? YxFudao_PC.Properties.Resources.headdefault; }
        }

        public TeacherChoiceItem(RelationshipInfo info)
        {
            // Controls must exist before the labels and the head image are touched below, so this
            // call comes first.
            InitializeComponent();
            this.info = info;
            if (info != null)
            {
                // A null familyName is treated as empty, so the label then shows just "老师".
                lbl_name.Text = (info.familyName ?? "") + "老师";
                // info.subject is cast to Subject, and its description is what the label shows.
                lbl_subject.Text = EnumHelper.GetDescription((Subject)info.subject, true);
            }
            // Assigning null puts the default head in place until a caller sets the teacher's
            // photo.
            DrawHeadImage = null;
            // Clicks on the photo and the texts count as clicks on the item.
            headImage.MouseClick += child_MouseClick;
            lbl_name.MouseClick += child_MouseClick;
            lbl_subject.MouseClick += child_MouseClick;
            btn_gotoOrder.Click += btn_gotoOrder_Click;
            // This runs last so the white background and the grey one-pixel border apply from the
            // first paint.
            Selected = false;
        }

        private void child_MouseClick(object sender, MouseEventArgs e)
        {
            // Replays a click on the photo or a label as this item's own MouseClick, so handlers
            // on the item fire wherever it is clicked. The location in e stays relative to the
            // child control that was clicked.
            this.OnMouseClick(e);
        }

        private void btn_gotoOrder_Click(object sender, EventArgs e)
        {
            // The sender is the item rather than the button, so a handler can read info from it.
            // With no subscribers nothing happens.
            OnGotoOrderEvent?.Invoke(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A selected item gets a 2-pixel border in the theme colour. Otherwise the border is 1
            // pixel of light grey. The using block disposes the pen after drawing.
            using (Pen pen = new Pen(selected ? UIThemeColor.MainUIColor : Color.FromArgb(234, 234, 234), selected ? 2 : 1))
            {
                // The inset keeps the 2-pixel pen inside the control. At 200x210 the rectangle is
                // (1,1,197,207), so its right edge lies at x=198 and the thick pen reaches x=199
                // at most, the last visible column.
                e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, this.Width - 3, this.Height - 3));
            }
        }

        private void InitializeComponent()
        {
            this.headImage = new YxFudao_PC.ComponentV2.Common.HeadImage();
            this.lbl_name = new System.Windows.Forms.Label();
            this.lbl_subject = new System.Windows.Forms.Label();
            this.btn_gotoOrder = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // headImage
            // 
            this.headImage.Location = new System.Drawing.Point(65, 20);
            this.headImage.Name = "headImage";
            this.headImage.Size = new System.Drawing.Size(70, 70);
            this.headImage.TabIndex = 0;
            // 
            // lbl_name
            // 
            this.lbl_name.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_name.Location = new System.Drawing.Point(10, 100);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(180, 26);
            this.lbl_name.TabIndex = 1;
            this.lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_subject
            // 
            this.lbl_subject.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_subject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbl_subject.Location = new System.Drawing.Point(10, 128);
            this.lbl_subject.Name = "lbl_subject";
            this.lbl_subject.Size = new System.Drawing.Size(180, 20);
            this.lbl_subject.TabIndex = 2;
            this.lbl_subject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_gotoOrder
            // 
            this.btn_gotoOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_gotoOrder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_gotoOrder.Location = new System.Drawing.Point(55, 160);
            this.btn_gotoOrder.Name = "btn_gotoOrder";
            this.btn_gotoOrder.Size = new System.Drawing.Size(90, 30);
            this.btn_gotoOrder.TabIndex = 3;
            this.btn_gotoOrder.Text = "去约课";
            this.btn_gotoOrder.UseVisualStyleBackColor = true;
            // 
            // TeacherChoiceItem
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.headImage);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.lbl_subject);
            this.Controls.Add(this.btn_gotoOrder);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "TeacherChoiceItem";
            this.Size = new System.Drawing.Size(200, 210);
            this.ResumeLayout(false);
        }
    }
}
