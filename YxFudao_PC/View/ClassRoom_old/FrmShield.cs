/*
 * A small eye-care panel for picking an overlay colour and its transparency, built on GuiMain at
 * 180 by 96 pixels. The constructor builds the controls, then shows White as selected with the
 * slider disabled, and Load gives the slider a round thumb. A colour click stores the clicked
 * button and mode, redraws all three buttons, records a statistic and raises the colour event. A
 * slider move recomputes tranValue and raises the transparency event. The two handlers share
 * _curBtnMode and tranValue, so a colour event carries whatever value the slider last produced.
 */
using CCWin;
using YxFudao_PC.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    /// <summary>
    /// Eye-care panel: three colour buttons and a transparency slider. It reports changes through
    /// two events.
    /// </summary>
    public class FrmShield : GuiMain
    {
        /// <summary>
        /// Subscribers get the chosen mode together with the transparency, so they can apply both
        /// at once.
        /// </summary>
        public delegate void ShieldEyeColorSelectHandle(ShieldEyeMode mode,float val);//护眼颜色选择处理器
        /// <summary>
        /// Raised after every colour button click, even on the already selected one, with the
        /// current tranValue.
        /// </summary>
        public event ShieldEyeColorSelectHandle sheildEyeColorCallBack;//护眼颜色选择处理器调用事件

        /// <summary>
        /// The value passed is tranValue right after it is recomputed from the slider.
        /// </summary>
        public delegate void ShieldTransparentValueHandle(float value);//护眼遮罩透明度选择处理器
        public event ShieldTransparentValueHandle shieldTransparentValueCallBack;//护眼遮罩的透明度调用事件

        /// <summary>
        /// IintFrmShield shows White as selected but never assigns this field, so it keeps the
        /// enum's default until the first click.
        /// </summary>
        private ShieldEyeMode _shieldMode;//当前护眼模式
        /// <summary>
        /// Stays null until the first click, so a slider move before then records no statistic.
        /// </summary>
        private CCWin.SkinControl.SkinButton _curBtnMode;//当前选中的模式按钮

        /// <summary>
        /// Default overlay transparency. The slider gives transSlider.Value / 83, so its range of 0
        /// to 50 maps to 0 to about 0.60 (25 gives about 0.30).
        /// </summary>
        public float tranValue = 0.6f;//默认遮罩透明度

        public FrmShield()
        {
            // Must run first, because IintFrmShield sets images on buttons that
            // InitializeComponent creates.
            InitializeComponent();
            IintFrmShield();
        }

        private void FrmShield_Load(object sender, EventArgs e)
        {
            // A full 360-degree arc in a 16 by 16 box at the origin traces a closed circle.
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(0, 0, 16, 16, 0, 360);
            // The circular 16-pixel thumb matches ThumbSize 16.
            transSlider.ThumbCustomShape = gp;//调用
        }

        #region 初始化默认选项数据
        /// <summary>
        /// Sets each button's normal image and Tag, then selects White.
        /// </summary>
        private void IintFrmShield()
        {
            this.btnWhite.Image = Resources.白色;
            // Tag changes type over time. The designer sets the string "true", these lines set the
            // boolean true, and the selected button later gets the int 1.
            this.btnWhite.Tag = true;

            this.btnBeige.Image = Resources.米黄色;
            this.btnBeige.Tag = true;

            this.btnBeanGeen.Image = Resources.豆沙绿;
            this.btnBeanGeen.Tag = true;

            // White starts selected with the slider disabled, which matches the White branch of
            // the click handler.
            SetSelectModeBackImge(btnWhite,1);
            this.transSlider.Enabled = false;

            SetSelectModeBackImge(btnBeige, 0, false);
            SetSelectModeBackImge(btnBeanGeen, 0, false);
        }
        #endregion

        //选择遮罩护眼模式
        private void btnShieldColor_Click(object sender, EventArgs e)
        {
            // A sender that is not a SkinButton leaves _curBtnMode null, and the event below still
            // fires with the previous mode.
            if (sender == null) return; CCWin.SkinControl.SkinButton curBtnMode = sender as CCWin.SkinControl.SkinButton;
            // Stored before the branches so transSlider_Scroll can tell which colour is active.
            _curBtnMode = curBtnMode;
            if(curBtnMode==btnWhite)
            {
                _shieldMode = ShieldEyeMode.White;
                SetSelectModeBackImge(btnWhite,1);
                // White disables the slider and keeps tranValue unchanged. The other two colours
                // enable it.
                this.transSlider.Enabled = false;

                // Unselected buttons pass false, so only the selected button's Tag is set, to 1.
                SetSelectModeBackImge(btnBeige, 0,false);
                SetSelectModeBackImge(btnBeanGeen, 0, false);
                // Each colour records its own statistic, 191 to 193 in button order.
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.event5, StaticsEvent.event5_191.ToString());
            }
            else if(curBtnMode==btnBeige)
            {
                _shieldMode= ShieldEyeMode.Beige;
                SetSelectModeBackImge(btnWhite, 0,false);
                SetSelectModeBackImge(btnBeige, 1);
                this.transSlider.Enabled = true;

                SetSelectModeBackImge(btnBeanGeen, 0, false);
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.event5, StaticsEvent.event5_192.ToString());
            }
            else if(curBtnMode==btnBeanGeen)
            {
                _shieldMode = ShieldEyeMode.BeanGeen;
                SetSelectModeBackImge(btnWhite, 0,false);
                SetSelectModeBackImge(btnBeige, 0,false);
                SetSelectModeBackImge(btnBeanGeen, 1);
                this.transSlider.Enabled = true;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.event5, StaticsEvent.event5_193.ToString());
            }
            // For example, after the slider reaches 25 and Beige is clicked, subscribers get Beige
            // and about 0.30. Before any slider move they get the 0.6 default.
            if (sheildEyeColorCallBack != null) { sheildEyeColorCallBack(_shieldMode, tranValue); }
        }

        /// <summary>
        /// 设置模式背景图和按钮的Tag
        /// </summary>
        /// <param name="targetBtnMode">指定的遮罩模式按钮</param>
        /// <param name="type">0为未选中的Color，1为选中的Color</param>
        /// <param name="issetval">是否给当前按钮Tag赋值</param>
        private void SetSelectModeBackImge(CCWin.SkinControl.SkinButton targetBtnMode,int type, bool issetval=true)
        {
            // 0 selects the normal image and any other value the selected one. A button outside
            // the three only gets ImageSize and Tag.
            if(type==0)
            {
                // Both branches use the same 22 by 22 size as the designer, so only the image
                // differs between states.
                targetBtnMode.ImageSize = new System.Drawing.Size(22, 22);
                if(targetBtnMode==btnWhite)
                {
                    this.btnWhite.Image = Resources.白色;
                }
                else if(targetBtnMode==btnBeige)
                {
                    this.btnBeige.Image = Resources.米黄色;
                }
                else if(targetBtnMode==btnBeanGeen)
                {
                    this.btnBeanGeen.Image = Resources.豆沙绿;
                }
            }
            else
            {
                targetBtnMode.ImageSize = new System.Drawing.Size(22, 22);
                if (targetBtnMode == btnWhite)
                {
                    this.btnWhite.Image = Resources.白色选中;
                }
                else if (targetBtnMode == btnBeige)
                {
                    this.btnBeige.Image = Resources.米黄色选中;
                }
                else if (targetBtnMode == btnBeanGeen)
                {
                    this.btnBeanGeen.Image = Resources.豆沙绿选中;
                }
            }
            // When false the Tag keeps whatever it held before, string or boolean.
            if (issetval)
            { targetBtnMode.Tag = type; }
        }

        //选择透明度设置触发
        private void transSlider_Scroll(object sender, ScrollEventArgs e)
        {
            // No null sender gets past this point, so a null sender changes neither tranValue nor
            // the event.
            if (sender == null) return;
            // Statistics are recorded only for Beige and BeanGeen, since the slider is disabled
            // while White is selected.
            if (_curBtnMode == btnBeige)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.event5, StaticsEvent.event5_194.ToString());
            }
            else if (_curBtnMode == btnBeanGeen)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.event5, StaticsEvent.event5_195.ToString());
            }
            // Dividing by the float 83.0f gives a fraction, for example 10 gives about 0.12.
            tranValue = transSlider.Value / 83.0f;
            // Raised on every Scroll event. The colour event is not raised here.
            if (shieldTransparentValueCallBack != null) { shieldTransparentValueCallBack(tranValue); }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills the form and holds the slider, the divider line and the button row.
        /// </summary>
        private System.Windows.Forms.Panel panel_ShieldEye;
        private CCWin.SkinControl.SkinLine skinLine;
        /// <summary>
        /// The three 60 by 48 buttons sit side by side and fill the 180-wide row docked at the
        /// bottom. All three share btnShieldColor_Click.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnWhite;
        private CCWin.SkinControl.SkinButton btnBeanGeen;
        private CCWin.SkinControl.SkinButton btnBeige;
        /// <summary>
        /// Maximum is 50 with steps of 1 and 2. The designer sets no minimum.
        /// </summary>
        private YxFudao_PC.Component.ColorSlider transSlider;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent. Only it is disposed here, and only
            // when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, so the base form releases its own resources even when components is
            // null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_ShieldEye = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnWhite = new CCWin.SkinControl.SkinButton();
            this.btnBeige = new CCWin.SkinControl.SkinButton();
            this.btnBeanGeen = new CCWin.SkinControl.SkinButton();
            this.transSlider = new YxFudao_PC.Component.ColorSlider();
            this.skinLine = new CCWin.SkinControl.SkinLine();
            this.panel_ShieldEye.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_ShieldEye
            // 
            this.panel_ShieldEye.Controls.Add(this.flowLayoutPanel1);
            this.panel_ShieldEye.Controls.Add(this.transSlider);
            this.panel_ShieldEye.Controls.Add(this.skinLine);
            this.panel_ShieldEye.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ShieldEye.Location = new System.Drawing.Point(0, 0);
            this.panel_ShieldEye.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ShieldEye.Name = "panel_ShieldEye";
            this.panel_ShieldEye.Size = new System.Drawing.Size(180, 96);
            this.panel_ShieldEye.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnWhite);
            this.flowLayoutPanel1.Controls.Add(this.btnBeige);
            this.flowLayoutPanel1.Controls.Add(this.btnBeanGeen);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 48);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(180, 48);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // btnWhite
            // 
            this.btnWhite.BackColor = System.Drawing.Color.Transparent;
            this.btnWhite.BaseColor = System.Drawing.Color.White;
            this.btnWhite.BorderColor = System.Drawing.Color.White;
            this.btnWhite.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnWhite.DownBack = null;
            this.btnWhite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWhite.Image = global::YxFudao_PC.Properties.Resources.白色;
            this.btnWhite.ImageSize = new System.Drawing.Size(22, 22);
            this.btnWhite.Location = new System.Drawing.Point(0, 0);
            this.btnWhite.Margin = new System.Windows.Forms.Padding(0);
            this.btnWhite.MouseBack = null;
            this.btnWhite.MouseBaseColor = System.Drawing.Color.White;
            this.btnWhite.Name = "btnWhite";
            this.btnWhite.NormlBack = null;
            this.btnWhite.Radius = 4;
            this.btnWhite.Size = new System.Drawing.Size(60, 48);
            this.btnWhite.TabIndex = 1;
            this.btnWhite.Tag = "true";
            this.btnWhite.UseVisualStyleBackColor = false;
            this.btnWhite.Click += new System.EventHandler(this.btnShieldColor_Click);
            // 
            // btnBeige
            // 
            this.btnBeige.BackColor = System.Drawing.Color.Transparent;
            this.btnBeige.BackRectangle = new System.Drawing.Rectangle(60, 0, 60, 40);
            this.btnBeige.BaseColor = System.Drawing.Color.White;
            this.btnBeige.BorderColor = System.Drawing.Color.White;
            this.btnBeige.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnBeige.DownBack = null;
            this.btnBeige.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBeige.Image = global::YxFudao_PC.Properties.Resources.米黄色;
            this.btnBeige.ImageSize = new System.Drawing.Size(22, 22);
            this.btnBeige.Location = new System.Drawing.Point(60, 0);
            this.btnBeige.Margin = new System.Windows.Forms.Padding(0);
            this.btnBeige.MouseBack = null;
            this.btnBeige.MouseBaseColor = System.Drawing.Color.White;
            this.btnBeige.Name = "btnBeige";
            this.btnBeige.NormlBack = null;
            this.btnBeige.Radius = 4;
            this.btnBeige.Size = new System.Drawing.Size(60, 48);
            this.btnBeige.TabIndex = 2;
            this.btnBeige.Tag = "true";
            this.btnBeige.UseVisualStyleBackColor = false;
            this.btnBeige.Click += new System.EventHandler(this.btnShieldColor_Click);
            // 
            // btnBeanGeen
            // 
            this.btnBeanGeen.BackColor = System.Drawing.Color.Transparent;
            this.btnBeanGeen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBeanGeen.BackRectangle = new System.Drawing.Rectangle(60, 0, 60, 40);
            this.btnBeanGeen.BaseColor = System.Drawing.Color.White;
            this.btnBeanGeen.BorderColor = System.Drawing.Color.White;
            this.btnBeanGeen.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnBeanGeen.DownBack = null;
            this.btnBeanGeen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBeanGeen.Image = global::YxFudao_PC.Properties.Resources.豆沙绿;
            this.btnBeanGeen.ImageSize = new System.Drawing.Size(22, 22);
            this.btnBeanGeen.Location = new System.Drawing.Point(120, 0);
            this.btnBeanGeen.Margin = new System.Windows.Forms.Padding(0);
            this.btnBeanGeen.MouseBack = null;
            this.btnBeanGeen.MouseBaseColor = System.Drawing.Color.White;
            this.btnBeanGeen.Name = "btnBeanGeen";
            this.btnBeanGeen.NormlBack = null;
            this.btnBeanGeen.Radius = 4;
            this.btnBeanGeen.Size = new System.Drawing.Size(60, 48);
            this.btnBeanGeen.TabIndex = 3;
            this.btnBeanGeen.Tag = "true";
            this.btnBeanGeen.UseVisualStyleBackColor = false;
            this.btnBeanGeen.Click += new System.EventHandler(this.btnShieldColor_Click);
            // 
            // transSlider
            // 
            this.transSlider.BackColor = System.Drawing.Color.Transparent;
            this.transSlider.BarInnerColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.transSlider.BarOuterColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.transSlider.BarPenColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.transSlider.BorderRoundRectSize = new System.Drawing.Size(16, 16);
            this.transSlider.DrawFocusRectangle = false;
            this.transSlider.ElapsedInnerColor = System.Drawing.Color.FromArgb(33, 174, 247);
            this.transSlider.ElapsedOuterColor = System.Drawing.Color.FromArgb(33, 174, 247);
            this.transSlider.ForeColor = System.Drawing.Color.FromArgb(182, 186, 194);
            this.transSlider.LargeChange = ((uint)(2u));
            this.transSlider.Location = new System.Drawing.Point(8, 11);
            this.transSlider.Margin = new System.Windows.Forms.Padding(1, 1, 6, 1);
            this.transSlider.Maximum = 50;
            this.transSlider.Name = "transSlider";
            this.transSlider.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.transSlider.Size = new System.Drawing.Size(165, 18);
            this.transSlider.SmallChange = ((uint)(1u));
            this.transSlider.TabIndex = 4;
            this.transSlider.ThumbInnerColor = System.Drawing.Color.White;
            this.transSlider.ThumbPenColor = System.Drawing.Color.FromArgb(182, 186, 194);
            this.transSlider.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.transSlider.ThumbSize = 16;
            this.transSlider.Scroll += new System.Windows.Forms.ScrollEventHandler(this.transSlider_Scroll);
            // 
            // skinLine
            // 
            this.skinLine.BackColor = System.Drawing.Color.Transparent;
            this.skinLine.LineColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.skinLine.LineHeight = 1;
            this.skinLine.Location = new System.Drawing.Point(0, 45);
            this.skinLine.Margin = new System.Windows.Forms.Padding(0);
            this.skinLine.Name = "skinLine";
            this.skinLine.Size = new System.Drawing.Size(180, 3);
            this.skinLine.TabIndex = 0;
            this.skinLine.Text = "skinLine1";
            // 
            // FrmShield
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(180, 96);
            this.Controls.Add(this.panel_ShieldEye);
            this.Name = "FrmShield";
            this.Text = "FrmShield";
            this.Load += new System.EventHandler(this.FrmShield_Load);
            this.panel_ShieldEye.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
