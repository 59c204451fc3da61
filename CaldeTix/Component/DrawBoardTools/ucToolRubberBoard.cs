/*
 * Eraser-size picker panel: a slider within a configurable range reports each change, and the
 * control keeps the latest value for GetRubber and forwards it through RubberChangeAction.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CaldeTix.Component.DrawBoardTools
{
    public partial class ucToolRubberBoard : TalveLix.Component.BaseFrameUC
    {
        Point mousemoveLocation = new Point(0, 0);
        int minValue = 0;
        int maxValue = 100;
        /// <summary>
        /// Returned by GetRubber until the slider first reports a change.
        /// </summary>
        int nowValue = 15;

        public Action<int> RubberChangeAction = null;

        public ucToolRubberBoard()
        {
            InitializeComponent();


            slideBar21.SlideBarValueChange += slidebarValueChange;

        }
       
        public int GetRubber()
        {
            return nowValue;
        }
        private void slidebarValueChange(int perc, int value)
        {
            this.nowValue = value;
            // The callback is optional; with none set, the value is still kept.
            if (RubberChangeAction != null) { RubberChangeAction(nowValue); }
        }
        public void SetSlidebarMaxAndMinValue(int minvalue, int maxvalue)
        {
            minValue = minvalue;
            maxValue = maxvalue;
            slideBar21.MaxAndMin = new TalveLix.Component.SlideBarValueData(minvalue, maxvalue);
        }
    }
}
