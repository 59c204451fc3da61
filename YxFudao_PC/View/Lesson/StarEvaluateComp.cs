/*
 * Works as a star-rating control: a caption label on the left, up to five star buttons, and a
 * rating picture. StarNum decides how many star buttons are visible. SeletedStar colours each star
 * yellow or grey by comparing the button's numeric Tag with the selection, then picks the rating
 * picture. Clicks go through one shared handler into SeletedStar, but only while StartCanClick is
 * true. Stars are found by type and Tag rather than by position, so the picture box in the same
 * panel is skipped.
 */
using CCWin.SkinClass;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;


namespace YxFudao_PC.View.Lesson
{
    public partial class StarEvaluateComp : UserControl
    {
        public StarEvaluateComp()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each read of CreateParams adds the 0x20 extended style to the base parameters, so the
        /// flag is in place whenever the window handle is created or recreated.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Turn on WS_EX_TRANSPARENT
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        #region Property

        /// <summary>
        /// Only the setter writes this field; the getter reads the label directly, so the label
        /// text is the value that counts.
        /// </summary>
        string _titletext = "";  // 文本
        [Category("自定义属性")]
        [Description("修改此值，可修改文案")]
        public string TitleText
        {
            get
            {
                return lbl_info.Text;
            }
            set
            {
                _titletext = value;
                this.lbl_info.Text = _titletext;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The initial value matches the designer layout, where stars 1 to 4 are visible and star 5
        /// is hidden.
        /// </summary>
        int _StarNum = 4;  // 星星数量
        [Category("自定义属性")]
        [Description("修改此值，可修改星星数量")]
        public int StarNum
        {
            get
            {
                return _StarNum;
            }
            set
            {
                _StarNum = value;
                // SetStarNum replaces out-of-range counts, for example StarNum = 7 shows stars 1
                // to 4 and stores 4.
                _StarNum = SetStarNum(this._StarNum);
            }
        }

        [Category("自定义属性")]
        [Description("修改此值，可修改文本宽度")]
        public int TextLablLen
        {
            get
            {
                return lbl_info.Size.Width;
            }
            set
            {
                // Widths outside 11 to Width-110 are ignored without error; at the designer width
                // of 278 that allows 11 to 167.
                if (value > 10 && value < (this.Size.Width - 110))
                {
                    lbl_info.Size = new Size(value, lbl_info.Size.Height);
                }
            }
        }

        [Category("自定义属性")]
        [Description("修改此值，显示优良中差图标")]
        public bool ShowPic
        {
            get { return pic.Visible; }
            set { pic.Visible = value; }
        }

        int _SeletedStarNum = 3;  // 选中星星数量
        [Category("自定义属性")]
        [Description("修改此值，设置有多少个星星被选中")]
        public int SeletedStar
        {
            get
            {
                return _SeletedStarNum;
            }
            set
            {
                // The value is clamped into 1..StarNum before anything is drawn, so the -1 that a
                // click gives for an unreadable Tag still ends up as one selected star.
                if (value > StarNum)
                {
                    value = StarNum;
                }
                if (value <= 0)
                {
                    value = 1;
                }

                // Hidden buttons are recoloured too, so they already have the right colour if
                // StarNum is raised later. Example: value 3 gives stars 1 to 3 yellow and stars 4
                // and 5 grey.
                foreach (Control ctr in flp_body.Controls)
                {
                    if (ctr.GetType() == typeof(Button))
                    {
                        Button btn = (Button)ctr;
                        btn.Image = Resources.starGrey;
                        int iTag = StringUtility.ToInt32Default(ctr.Tag.ToString(), -1);
                        if (iTag <= value)
                        {
                            btn.Image = Resources.starYellow;
                        }
                    }
                }
                // Maps the clamped count to the rating picture; 5 falls to the default and shares
                // the picture used for 4.
                switch (value)
                {
                    case 1:
                        pic.Image = Resources.poor;
                        break;
                    case 2:
                        pic.Image = Resources.average;
                        break;
                    case 3:
                        pic.Image = Resources.good;
                        break;
                    case 4:
                        pic.Image = Resources.excellent;
                        break;
                    default:
                        pic.Image = Resources.excellent;
                        break;
                }
                _SeletedStarNum = value;
            }
        }

        /// <summary>
        /// Gates only mouse clicks; setting SeletedStar from code works whatever this is set to.
        /// </summary>
        bool _starCanClick = false;  // 星星是否可以点击
        [Description("修改此值，设置星星是否可以选中")]
        [Category("自定义属性")]
        public bool StartCanClick
        {
            get
            {
                return _starCanClick;
            }
            set
            {
                _starCanClick = value;
            }
        }
        #endregion

        /// <summary>
        /// 设置有多少个星星
        /// </summary>
        /// <param name="num">1，2，3，4，5</param>
        public int SetStarNum(int num)
        {
            // Each button is hidden first, then shown again when its Tag is no greater than num,
            // so order in the panel does not matter.
            if (num >= 1 && num <= 5)
            {
                foreach (Control ctr in flp_body.Controls)
                {
                    if (ctr.GetType() == typeof(Button))
                    {
                        ctr.Visible = false;
                        int iTag = StringUtility.ToInt32Default(ctr.Tag.ToString(), -1);
                        if (iTag <= num)
                        {
                            ctr.Visible = true;
                        }
                    }
                }
            }
            else
            {
                // Any count outside 1..5 falls back to 4; that call is in range, so it recurses at
                // most once.
                num = 4;
                return SetStarNum(num);
            }
            return num;
        }


        /// <summary>
        /// All five star buttons share this handler; the clicked button's Tag is the star index, so
        /// clicking star 2 sets SeletedStar to 2.
        /// </summary>
        private void btnStar1_Click(object sender, EventArgs e)
        {
            if (null == sender) return;
            if (!StartCanClick) return;
            Button clickBtn = sender as Button;
            int curClickTag = StringUtility.ToInt32Default(clickBtn.Tag.ToString(), -1);
            SeletedStar = curClickTag;
        }

        private void StarEvaluateComp_Load(object sender, EventArgs e)
        {
            // The tooltip copies the label text once at load, so later TitleText changes do not
            // reach it.
            tooTipShowInfo.IsBalloon = true;
            tooTipShowInfo.SetToolTip(lbl_info, lbl_info.Text);
        }

        /// <summary>
        /// Has the same effect as setting ShowPic.
        /// </summary>
        public void SetPicTipVisiabale(bool bVal)
        {
            pic.Visible = bVal;
        }
    }
}
