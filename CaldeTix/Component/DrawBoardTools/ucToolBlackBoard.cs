/*
 * A two-button popup that reports which blackboard mode was picked. Each click calls
 * BlackBoardSelectedAction with true for the floating board or false for picture rotation, then
 * hides the popup and records a statistics event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;

namespace CaldeTix.Component.DrawBoardTools
{
    /// <summary>
    /// 黑板切换工具条
    /// </summary>
    public partial class ucToolBlackBoard : BaseFrameUC
    {
        public ucToolBlackBoard()
        {
            InitializeComponent();
        }

        #region 属性
        Point mousemoveLocation = new Point(0, 0);
        #endregion

        #region 方法
        /// <summary>
        /// Receives true from the floating-board button and false from the rotate button; when
        /// null, a click only hides and logs.
        /// </summary>
        public Action<bool> BlackBoardSelectedAction = null;
        private void basebtn_Suspended_MouseClick(object sender, MouseEventArgs e)
        {

            if (BlackBoardSelectedAction != null)
            {
                BlackBoardSelectedAction(true);
            }
            this.Visible = false;
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.COM, TalveLix.Log.StaticsEvent.WB_ClassSuspendBlackBoard.ToString());
        }

        private void basebtn_Rotation_MouseClick(object sender, MouseEventArgs e)
        {
            // Here the event is logged before the callback, while the floating-board handler logs
            // after hiding.
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.COM, TalveLix.Log.StaticsEvent.WB_ClassRotatePic.ToString());
            if (BlackBoardSelectedAction != null)
            {
                BlackBoardSelectedAction(false);
            }
            this.Visible = false;
        }

        #endregion
    }
}
