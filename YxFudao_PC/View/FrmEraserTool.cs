/*
 * Shows three eraser-size buttons and tracks which one is selected. The constructor gives the
 * middle button the selected image and stops each button from taking focus. Each click goes
 * through btnEraser_Click, which uses SetPenUI to put the old button back in its unselected look
 * and give the clicked one the selected look. It then stores the clicked button and hands it to
 * any subscriber of frmEraserSelectCallBack. The selection lives only in curSeletedEraserBtn,
 * which starts as null.
 */
using System.Reflection;
using System.Windows.Forms;
using TalveLix.Log;

namespace YxFudao_PC.View
{
    public partial class FrmEraserTool : GuiMain
    {

        #region 事件定义

        /// <summary>
        /// The argument is the button that has just become selected.
        /// </summary>
        public delegate void FrmEraserSelect(Button btn);
        public event FrmEraserSelect frmEraserSelectCallBack;

        #endregion

        #region 变量定义

        /// <summary>
        /// 当前橡皮工具选中的按钮
        /// </summary>
        private Button curSeletedEraserBtn;

        #endregion

        #region 构造函数


        /// <summary>
        /// Only the middle button's image marks it as selected here. curSeletedEraserBtn stays
        /// null, so SetPenUI cannot reset the middle button on the first click, and the click
        /// handler resets it separately.
        /// </summary>
        public FrmEraserTool()
        {
            InitializeComponent();

            middleEraser.Image = Properties.Resources.橡皮选中中;

            SetButton(smallEraser);
            SetButton(middleEraser);
            SetButton(bigEraser);

        }

        #endregion

        #region 设置ui

        /// <summary>
        /// Status 0 gives the unselected image on white, and any other value gives the selected
        /// image on RGB 250,250,250. A null button or one that is not among the three matches no
        /// branch and changes nothing; the first click passes the still-null current button this
        /// way.
        /// </summary>
        private void SetPenUI(Button btn, int status)
        {
            if (btn == smallEraser)
            {
                if (status == 0)
                {
                    btn.Image = Properties.Resources.橡皮未选小;
                    btn.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    btn.Image = Properties.Resources.橡皮选中小;
                    btn.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
                }
            }
            else if (btn == middleEraser)
            {
                if (status == 0)
                {
                    btn.Image = Properties.Resources.橡皮未选中;
                    btn.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    btn.Image = Properties.Resources.橡皮选中中;
                    btn.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
                }
            }
            else if (btn == bigEraser)
            {
                if (status == 0)
                {
                    btn.Image = Properties.Resources.橡皮未选大;
                    btn.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    btn.Image = Properties.Resources.橡皮选中大;
                    btn.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
                }
            }
        }

        #endregion

        #region 事件处理

        private void btnEraser_Click(object sender, System.EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // All three buttons are wired here by the designer, so the cast holds for them.
            var btn = (Button)sender;

            //增加画笔统计
            if (btn.Name == "BlackPen")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bhshb1 + "", false);
            }
            else if (btn.Name == "RedPen")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bhshb2 + "", false);
            }
            else if (btn.Name == "BluePen")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Blshb1 + "", false);
            }
            else if (btn.Name == "GreenPen")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Blshb2 + "", false);
            }

            // The old button is reset before the new one is marked. Clicking the already selected
            // button therefore leaves it selected rather than cleared.
            SetPenUI(curSeletedEraserBtn, 0);
            SetPenUI(btn, 1);

            // Clears the start-up look, where the middle button appears selected without being
            // stored as current.
            if (btn != middleEraser) { middleEraser.Image = Properties.Resources.橡皮未选中; }

            curSeletedEraserBtn = btn;

            // Raised only after the stored selection is updated; with no subscriber nothing is
            // called.
            if (frmEraserSelectCallBack != null)
                frmEraserSelectCallBack(curSeletedEraserBtn);
        }

        #endregion

        #region 私有方法

        /// <summary>  
        /// 该方法反射button成员的方法SetStyle（该方法为保护成员）  
        /// </summary>  
        /// <param name="button"></param>  
        private void SetButton(Button button)
        {
            // Control.SetStyle is protected, so it is looked up by reflection and invoked with
            // Selectable set to false, which keeps the button from taking focus when clicked.
            MethodInfo dSetStyle = button.GetType().GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod);

            dSetStyle.Invoke(button, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, Application.CurrentCulture);
        }

        #endregion
    }
}
