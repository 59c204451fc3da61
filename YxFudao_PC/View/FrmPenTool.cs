/*
 * Shows four pen-colour buttons, tracks which one is selected, and records a usage statistic on
 * each click. The constructor gives the black button the selected image and stops every button
 * from taking focus. A click goes through btnPen_Click, which logs an event chosen by the button's
 * Name and uses SetPenUI to swap the old and new buttons' looks. It then stores the new button and
 * passes it to any subscriber of frmPenSelectCallBack. The current button is kept only in
 * curSeletedPenBtn, which is null until the first click.
 */
using TalveLix.Log;

namespace YxFudao_PC.View
{
    using System.Reflection;
    using System.Windows.Forms;

    public partial class FrmPenTool : GuiMain
    {

        #region 事件定义

        /// <summary>
        /// Subscribers receive the pen button that has just become selected.
        /// </summary>
        public delegate void FrmPenSelect(Button btn);
        public event FrmPenSelect frmPenSelectCallBack;

        #endregion

        #region 变量定义

        /// <summary>
        /// 当前笔工具选中的按钮类型
        /// </summary>
        private Button curSeletedPenBtn;

        #endregion

        #region 构造函数


        /// <summary>
        /// BlackPen is shown as selected through its image only. curSeletedPenBtn is not set, so
        /// the click handler has to clear this look itself.
        /// </summary>
        public FrmPenTool()
        {
            InitializeComponent();

            BlackPen.Image = Properties.Resources.笔色选中黑;

            SetButton(BlackPen);
            SetButton(RedPen);
            SetButton(BluePen);
            SetButton(GreenPen);
        }

        #endregion

        #region 设置ui

        /// <summary>
        /// Status 0 sets the unselected image on white, and any other value sets the selected image
        /// on RGB 250,250,250. A null button, such as the current one before any click, matches no
        /// branch and is left alone.
        /// </summary>
        private void SetPenUI(Button btn, int status)
        {
            if (btn == BlackPen)
            {
                if (status == 0)
                {
                    btn.Image = Properties.Resources.笔色未选黑;
                    btn.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    btn.Image = Properties.Resources.笔色选中黑;
                    btn.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
                }
            }
            else if (btn == RedPen)
            {
                if (status == 0)
                {
                    btn.Image = Properties.Resources.笔色未选红;
                    btn.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    btn.Image = Properties.Resources.笔色选中红;
                    btn.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
                }
            }
            else if (btn == BluePen)
            {
                if (status == 0)
                {
                    btn.Image = Properties.Resources.笔色未选蓝;
                    btn.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    btn.Image = Properties.Resources.笔色选中蓝;
                    btn.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
                }
            }
            else if (btn == GreenPen)
            {
                if (status == 0)
                {
                    btn.Image = Properties.Resources.笔色未选绿;
                    btn.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    btn.Image = Properties.Resources.笔色选中绿;
                    btn.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
                }
            }
        }

        #endregion

        #region 事件处理

        private void btnPen_Click(object sender, System.EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // The designer wires only the four pen buttons to this handler, so the cast holds for
            // them.
            var btn = (Button)sender;

            //增加画笔统计
            if (btn.Name == "BlackPen")
            {
                // Each click records one statistics event picked by the button's Name, before the
                // UI changes. Clicking the already selected pen records it again, and a name
                // outside the four records nothing.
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

            // Resetting before marking means a repeated click on the same pen ends in the selected
            // state.
            SetPenUI(curSeletedPenBtn, 0);
            SetPenUI(btn, 1);

            // Needed because the start-up selection of BlackPen is not held in curSeletedPenBtn,
            // so SetPenUI above would not reset it on the first click.
            if (btn != BlackPen) { BlackPen.Image = Properties.Resources.笔色未选黑; }

            curSeletedPenBtn = btn;

            // Fires after curSeletedPenBtn is updated, so a handler that reacts to the new pen
            // sees consistent state.
            if (frmPenSelectCallBack != null)
                frmPenSelectCallBack(curSeletedPenBtn);
        }

        #endregion

        #region 私有方法

        /// <summary>  
        /// 该方法反射button成员的方法SetStyle（该方法为保护成员）  
        /// </summary>  
        /// <param name="button"></param>  
        private void SetButton(Button button)
        {
            // SetStyle is a protected Control method, reachable here only through reflection.
            // Passing Selectable as false keeps the pen buttons from taking focus.
            MethodInfo dSetStyle = button.GetType().GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod);

            dSetStyle.Invoke(button, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, Application.CurrentCulture);
        }

        #endregion
    }
}
