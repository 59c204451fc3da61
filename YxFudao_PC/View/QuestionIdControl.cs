/*
 * Draws one question number as a circular badge and reports clicks on it. The caller supplies the
 * number text, the Questions item, and the report-mode and right/wrong flags through setters, and
 * listens to questionIdOnClickedEvent. A click on the inner panel marks the badge selected and
 * then raises that event. panel_qid_Paint picks the badge colour from that state: in report mode
 * green or red by correctness; otherwise green when selected or answered, a darker green on hover,
 * and a grey outline otherwise. Only SetSelected, hover changes and RefreshTbQid trigger a
 * repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View
{
    public partial class QuestionIdControl : UserControl
    {
        /// <summary>
        /// The handler receives the stored Questions item and the badge itself, so the subscriber
        /// knows which badge was clicked.
        /// </summary>
        public delegate void QuestionIdOnClickedHandle(Questions ansQuestionCtrl, QuestionIdControl ctrl);

        public event QuestionIdOnClickedHandle questionIdOnClickedEvent;

        /// <summary>
        /// Text drawn centred in the circle; empty until SetQId is called.
        /// </summary>
        private string qIdString = "";
        private Color SelectedBackGroundColor = Color.FromArgb(255, 80, 192, 89);
        private Color UnSelectedBackGroundColor = Color.FromArgb(255, 242, 242, 242);
        private Color SelectedForeColor = Color.White;
        private Color UnSelectedForColor = Color.FromArgb(255, 153, 153, 153);
        private Color MouseHoverColor = Color.FromArgb(255, 75, 182, 84);
        private Color AnswerErrorBackGroundColor = Color.FromArgb(255, 244, 102, 75);
        private Color AnswerErrorMouseHoverColor = Color.FromArgb(255, 231, 96, 71);
        private Color AnswerRightBackGroundColor = Color.FromArgb(255, 80, 192, 89);
        private Color AnswerRightMouseHoverColor = Color.FromArgb(255, 75, 182, 84);
        /// <summary>
        /// Pixel-sized font; the centring in panel_qid_Paint measures text with this same font.
        /// </summary>
        private Font QuestionIdFont = new Font("Microsoft Sans Serif", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        private bool isQIdSelected = false;
        private bool isMouserEnter = false;
        private bool isRightAns = false;
        /// <summary>
        /// When true, painting colours by correctness (isRightAns) and ignores selection and hover.
        /// </summary>
        private bool isInTestReport = false;

        private Color itemBackColor = Color.FromArgb(253, 253, 253);
        /// <summary>
        /// Starts as an empty Questions so painting can read hasAnswered before SetQuestionIdInfo;
        /// passing null makes the next paint throw.
        /// </summary>
        private Questions ansIdQuestion = new Questions();

        public QuestionIdControl()
        {
            InitializeComponent();
            // User painting with double buffering avoids flicker, and ResizeRedraw repaints on
            // resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = itemBackColor;
        }

        /// <summary>
        /// Stores the text without repainting; call RefreshTbQid afterwards if the badge is already
        /// visible.
        /// </summary>
        public void SetQId(string id)
        {
            this.qIdString = id;
        }
        public void SetQuestionIdInfo(Questions ansQue)
        {
            this.ansIdQuestion = ansQue;
        }

        /// <summary>
        /// The only setter that repaints. Clicking only ever sets true, so clearing the selection
        /// takes a SetSelected(false) call from outside.
        /// </summary>
        public void SetSelected(bool bSelected)
        {
            this.isQIdSelected = bSelected;
            panel_qid.Invalidate();
        }
        /// <summary>
        /// Neither this nor SetMarkAnswer repaints, so set both before showing the badge or call
        /// RefreshTbQid after.
        /// </summary>
        public void SetInTestReport(bool isReport)
        {
            this.isInTestReport = isReport;
        }
        public void SetMarkAnswer(bool bRight)
        {
            this.isRightAns = bRight;
        }

        private void panel_qid_Click(object sender, System.EventArgs e)
        {
            // Selection is set and repainted before the event fires, so the handler already sees
            // this badge selected.
            SetSelected(true);
            if (null != questionIdOnClickedEvent)
            {
                questionIdOnClickedEvent(this.ansIdQuestion, this);
            }
        }
        /// <summary>
        /// Hover colour shows only outside report mode and only when the badge is neither selected
        /// nor answered.
        /// </summary>
        private void panel_qid_MouseEnter(object sender, EventArgs e)
        {
            this.isMouserEnter = true;
            panel_qid.Invalidate();
        }
        private void panel_qid_MouseLeave(object sender, EventArgs e)
        {
            this.isMouserEnter = false;
            panel_qid.Invalidate();
        }

        private void panel_qid_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            SizeF textSize = e.Graphics.MeasureString(qIdString, QuestionIdFont);
            // Centring in floats: a 99x94 panel with text measuring 20x18 places the text at
            // (39.5, 38).
            PointF textPoint = new PointF((panel_qid.Width - textSize.Width) / 2, (panel_qid.Height - textSize.Height) / 2);
            if (this.isInTestReport)
            {
                if (this.isRightAns)
                {
                    Pen blackPen = new Pen(SelectedBackGroundColor);
                    Brush blackBush = new SolidBrush(SelectedBackGroundColor);
                    int elliptRadius = 20;
                    // Radius-20 circle centred by integer division: a 99x94 panel gives rect
                    // (29,27,40,40); a panel under 40 px clips it.
                    Rectangle rect = new Rectangle(panel_qid.Width / 2 - elliptRadius, panel_qid.Height / 2 - elliptRadius, 2 * elliptRadius, 2 * elliptRadius);
                    e.Graphics.DrawEllipse(blackPen, rect);
                    e.Graphics.FillEllipse(blackBush, rect);

                    Brush textBushBlack = new SolidBrush(SelectedForeColor);
                    e.Graphics.DrawString(this.qIdString, QuestionIdFont, textBushBlack, textPoint);
                }
                else if (!this.isRightAns)
                {
                    Pen blackPen = new Pen(AnswerErrorBackGroundColor);
                    Brush blackBush = new SolidBrush(AnswerErrorBackGroundColor);
                    int elliptRadius = 20;
                    Rectangle rect = new Rectangle(panel_qid.Width / 2 - elliptRadius, panel_qid.Height / 2 - elliptRadius, 2 * elliptRadius, 2 * elliptRadius);
                    e.Graphics.DrawEllipse(blackPen, rect);
                    e.Graphics.FillEllipse(blackBush, rect);

                    Brush textBushBlack = new SolidBrush(SelectedForeColor);
                    e.Graphics.DrawString(this.qIdString, QuestionIdFont, textBushBlack, textPoint);
                }
                else
                {
                    Pen blackPen = new Pen(UnSelectedBackGroundColor);
                    int elliptRadius = 20;
                    Rectangle rect = new Rectangle(panel_qid.Width / 2 - elliptRadius, panel_qid.Height / 2 - elliptRadius, 2 * elliptRadius, 2 * elliptRadius);
                    e.Graphics.DrawEllipse(blackPen, rect);

                    Brush textBushBlack = new SolidBrush(UnSelectedForColor);
                    e.Graphics.DrawString(this.qIdString, QuestionIdFont, textBushBlack, textPoint);
                }
            }
            else if (!this.isInTestReport)
            {
                // Answered questions stay green even when not selected, so answered and selected
                // look the same.
                if (this.isQIdSelected || ansIdQuestion.hasAnswered)
                {
                    Pen blackPen = new Pen(SelectedBackGroundColor);
                    Brush blackBush = new SolidBrush(SelectedBackGroundColor);
                    int elliptRadius = 20;
                    Rectangle rect = new Rectangle(panel_qid.Width / 2 - elliptRadius, panel_qid.Height / 2 - elliptRadius, 2 * elliptRadius, 2 * elliptRadius);
                    e.Graphics.DrawEllipse(blackPen, rect);
                    e.Graphics.FillEllipse(blackBush, rect);

                    Brush textBushBlack = new SolidBrush(SelectedForeColor);
                    e.Graphics.DrawString(this.qIdString, QuestionIdFont, textBushBlack, textPoint);
                }
                else if (this.isMouserEnter)
                {
                    Pen blackPen = new Pen(MouseHoverColor);
                    Brush blackBush = new SolidBrush(MouseHoverColor);
                    int elliptRadius = 20;
                    Rectangle rect = new Rectangle(panel_qid.Width / 2 - elliptRadius, panel_qid.Height / 2 - elliptRadius, 2 * elliptRadius, 2 * elliptRadius);
                    e.Graphics.DrawEllipse(blackPen, rect);
                    e.Graphics.FillEllipse(blackBush, rect);

                    Brush textBushBlack = new SolidBrush(SelectedForeColor);
                    e.Graphics.DrawString(this.qIdString, QuestionIdFont, textBushBlack, textPoint);
                }
                else
                {
                    // Idle badge: outline only, no fill, with grey text.
                    Pen blackPen = new Pen(UnSelectedBackGroundColor);
                    int elliptRadius = 20;
                    Rectangle rect = new Rectangle(panel_qid.Width / 2 - elliptRadius, panel_qid.Height / 2 - elliptRadius, 2 * elliptRadius, 2 * elliptRadius);
                    e.Graphics.DrawEllipse(blackPen, rect);

                    Brush textBushBlack = new SolidBrush(UnSelectedForColor);
                    e.Graphics.DrawString(this.qIdString, QuestionIdFont, textBushBlack, textPoint);
                }
            }
        }

        private void QuestionIdControl_Click(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Forces a repaint after the setters that do not invalidate.
        /// </summary>
        public void RefreshTbQid()
        {
            panel_qid.Invalidate();
        }
    }
}
