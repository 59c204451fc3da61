/*
 * A floating, borderless answer bar for a multiple-choice question. SetQuestion turns the
 * question's comma-separated option letters into toggle buttons. A short click on the submit
 * button either expands the collapsed bar or gathers the toggled letters into the question's
 * student answer, raises the answer event and sends the result to the backend. CurStyle switches
 * between a wide rounded bar and a single round submit button while keeping the right edge in
 * place. OnPaint clips the window to the shape that matches the current style, and LocationChanged
 * keeps the window inside visualRect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
  public class AnswerSelectedComponent : System.Windows.Forms.Form
  {
    /// <summary>
    /// Raised after a non-empty submission, once the question object already holds the joined
    /// answer string in stuanswers.
    /// </summary>
    public delegate void StuSendQuestionAnswerHandle(WhiteBoardDll.SyncSendQuestion syncStuSendQuestion);
    public event AnswerSelectedComponent.StuSendQuestionAnswerHandle stuSendQuestionAnswerHandleCallBack;
    /// <summary>
    /// Raised on every mouse-up over the submit button, whether or not that press counted as a
    /// click.
    /// </summary>
    public delegate void StuClickedSubmitBtnHandle();
    public event AnswerSelectedComponent.StuClickedSubmitBtnHandle stuClickedSubmitBtnHandleCallBack;
    /// <summary>
    /// Raised after an option's selection state flips, which only happens while submitting is still
    /// allowed.
    /// </summary>
    public delegate void StuClickedOptionBtnHandle();
    public event AnswerSelectedComponent.StuClickedOptionBtnHandle stuClickedOptionBtnHandleCallBack;
    private const int CS_DROPSHADOW = 131072;
    private int radius;
    /// <summary>
    /// Setting this resizes and repositions the form, so it needs the child controls to exist; the
    /// constructor sets it only after InitializeComponent.
    /// </summary>
    public CompStyle CurStyle
    {
      get
      {
        return this._curStyle;
      }
      set
      {
        CompStyle curStyle = value;
        // Only Expand and Shrink are handled; any other value leaves the form unchanged.
        if (curStyle != CompStyle.Expand)
        {
          if (curStyle == CompStyle.Shrink)
          {
            this.flp_Options.Visible = false;
            this.btn_ArrowHide.Visible = false;
            // The form shrinks to the submit button's width. It shifts right by the lost width
            // only when coming from Expand, so the right edge stays put; from 242 wide to 52, X
            // grows by 190.
            int num = base.Width;
            int num2 = this.btn_Submit.Width;
            base.Width = num2;
            if (this._curStyle == CompStyle.Expand)
            {
              base.Location = new System.Drawing.Point(base.Location.X + num - num2, base.Location.Y);
            }
            this.btn_Submit.Text = "展开  选项";
            this.btn_Submit.Enabled = true;
            this._curStyle = value;
            base.Refresh();
          }
        }
        else
        {
          // The expanded bar is drawn with 56-pixel corner arcs by Round().
          this.radius = 56;
          // The width starts at 10 and adds each button's width plus its side margins. Three
          // 40-wide buttons with a 10-pixel left margin give 10 + 3*50 = 160.
          int num3 = 10;
          foreach (System.Windows.Forms.Control control in this.flp_Options.Controls)
          {
            num3 += control.Width + control.Margin.Left + control.Margin.Right;
          }
          this.btn_ArrowHide.Visible = true;
          this.flp_Options.Visible = true;
          this.flp_Options.Width = num3;
          // With the arrow ending at 30 and a 52-wide submit button, 160 gives 30 + 160 + 52 =
          // 242. The form then moves left by 190 when coming from Shrink, which keeps the right
          // edge fixed.
          base.Width = this.btn_ArrowHide.Right + num3 + this.btn_Submit.Width;
          int num4 = this.btn_ArrowHide.Right + num3;
          if (this._curStyle == CompStyle.Shrink)
          {
            base.Location = new System.Drawing.Point(base.Location.X - num4, base.Location.Y);
          }
          this.btn_Submit.Text = "提交";
          // Once an answer is recorded for this question, re-expanding leaves submit disabled,
          // which also blocks the option buttons.
          if (this._SendQuestion != null && this._SendQuestion.HasSetStuAnswer)
          {
            this.btn_Submit.Enabled = false;
          }
          this._curStyle = value;
          base.Refresh();
        }
      }
    }
    private System.Drawing.Point scoreBtnOriginPoint;
    private System.Windows.Forms.FlowLayoutPanel flp_Options;
    private CCWin.SkinControl.SkinButton btnOption_A;
    private System.Windows.Forms.Button btn_Submit;
    private System.Windows.Forms.PictureBox btn_ArrowHide;
    public int answerComponentWidth = 0;
    private System.Drawing.Color selectedColor = System.Drawing.Color.FromArgb(80, 192, 89);
    private System.Drawing.Color unSelectedColor = System.Drawing.Color.White;
    /// <summary>
    /// Bounds in screen coordinates that LocationChanged keeps the whole form inside.
    /// </summary>
    public System.Drawing.Rectangle visualRect = new Rectangle(0, 0, 500, 500);
    private CompStyle _curStyle = CompStyle.Expand;
    private WhiteBoardDll.SyncSendQuestion _SendQuestion = null;
    private bool isEmptyAnswer = false;
    private StuCollectPicInfo stuCollectPicInfo = new StuCollectPicInfo();
    /// <summary>
    /// Set on each left press of the submit button and compared on release and move, to tell a
    /// click apart from a drag.
    /// </summary>
    private System.DateTime mouseDownTime = System.DateTime.Now;
    /// <summary>
    /// A release sooner than 500 ms after the press counts as a click. Moves only drag once the
    /// press has lasted at least 1000 ms, so between the two a press does neither.
    /// </summary>
    private double clickTimeSlash = 500.0;
    private double clickToMoveSlash = 1000.0;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Replaces all option buttons with new ones built from the question. A null question or empty
    /// options hides the bar and disables submit.
    /// </summary>
    public void SetQuestion(WhiteBoardDll.SyncSendQuestion questionmeta)
    {
      this._SendQuestion = questionmeta;
      this.flp_Options.Controls.Clear();
      if (this._SendQuestion != null && !string.IsNullOrEmpty(this._SendQuestion.options))
      {
        // Empty entries are dropped, so "A,,c" gives the buttons A and C.
        string[] array = this._SendQuestion.options.Split(new char[]
        {
          ','
        }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] array2 = array;
        string ans;
        for (int i = 0; i < array2.Length; i++)
        {
          ans = array2[i];
          CCWin.SkinControl.SkinButton skinButton = this.CreateOptionButton(ans);
          // An entry that is not a single letter, such as "AB" or "1", clears every button already
          // added and stops the loop.
          if (skinButton == null)
          {
            this.flp_Options.Controls.Clear();
            this.Visible = false;
          }
          else
          {
            this.flp_Options.Controls.Add(skinButton);
            continue;
          }
          break;
        }
        // Expanding recomputes the width from the buttons just added.
        this.CurStyle = CompStyle.Expand;
        this.Visible = true;
        this.btn_Submit.Enabled = true;
      }
      else
      {
        this.Visible = false;
        this.btn_Submit.Enabled = false;
      }
    }
    /// <summary>
    /// Returns null unless ans is exactly one letter A–Z in either case. The label is upper-cased,
    /// so "b" becomes B.
    /// </summary>
    private CCWin.SkinControl.SkinButton CreateOptionButton(string ans)
    {
      CCWin.SkinControl.SkinButton result;
      if (ans.Length == 1 && ans.ToUpper()[0] >= 'A' && ans.ToUpper()[0] <= 'Z')
      {
        char c = ans.ToUpper()[0];
        CCWin.SkinControl.SkinButton skinButton = new CCWin.SkinControl.SkinButton();
        skinButton.BackColor = this.unSelectedColor;
        skinButton.BaseColor = this.unSelectedColor;
        skinButton.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
        skinButton.ControlState = CCWin.SkinClass.ControlState.Normal;
        skinButton.DownBack = null;
        skinButton.DownBaseColor = this.selectedColor;
        skinButton.FadeGlow = false;
        skinButton.Font = new System.Drawing.Font("宋体", 13.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        skinButton.ForeColor = System.Drawing.Color.FromArgb(119, 135, 149);
        skinButton.GlowColor = System.Drawing.Color.Transparent;
        skinButton.InnerBorderColor = System.Drawing.Color.Transparent;
        skinButton.IsDrawGlass = false;
        skinButton.Margin = new System.Windows.Forms.Padding(10, 6, 0, 0);
        skinButton.MouseBack = null;
        skinButton.MouseBaseColor = System.Drawing.Color.FromArgb(50, 167, 59);
        skinButton.Name = "btnOption_" + c.ToString();
        skinButton.NormlBack = null;
        skinButton.Radius = 10;
        skinButton.RoundStyle = CCWin.SkinClass.RoundStyle.All;
        skinButton.Size = new System.Drawing.Size(40, 40);
        skinButton.Text = c.ToString();
        skinButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        skinButton.UseVisualStyleBackColor = false;
        // Tag holds the selection state as a bool, starting unselected. Every handler below and
        // SubmitAnswer read it from here.
        skinButton.Tag = false;
        skinButton.Click += new System.EventHandler(this.btnOption_Click);
        skinButton.MouseHover += new System.EventHandler(this.btnOption_MouseHover);
        skinButton.MouseLeave += new System.EventHandler(this.btnOption_MouseLeave);
        skinButton.MouseEnter += new System.EventHandler(this.btnOption_MouseEnter);
        result = skinButton;
      }
      else
      {
        result = null;
      }
      return result;
    }
    /// <summary>
    /// Both branches set white text, so entering always whitens the label. MouseLeave restores grey
    /// only for unselected buttons.
    /// </summary>
    private void btnOption_MouseEnter(object sender, System.EventArgs e)
    {
      if (sender != null)
      {
        CCWin.SkinControl.SkinButton skinButton = (CCWin.SkinControl.SkinButton)sender;
        if (skinButton.Tag.GetType() == typeof(bool))
        {
          bool flag = (bool)skinButton.Tag;
          if (flag)
          {
            skinButton.ForeColor = System.Drawing.Color.White;
          }
          else
          {
            skinButton.ForeColor = System.Drawing.Color.White;
          }
        }
      }
    }
    private void btnOption_MouseHover(object sender, System.EventArgs e)
    {
      if (sender != null)
      {
        CCWin.SkinControl.SkinButton skinButton = (CCWin.SkinControl.SkinButton)sender;
        if (skinButton.Tag.GetType() == typeof(bool) && (bool)skinButton.Tag)
        {
          skinButton.ForeColor = System.Drawing.Color.White;
        }
      }
    }
    private void btnOption_MouseLeave(object sender, System.EventArgs e)
    {
      if (sender != null)
      {
        CCWin.SkinControl.SkinButton skinButton = (CCWin.SkinControl.SkinButton)sender;
        if (skinButton.Tag.GetType() == typeof(bool))
        {
          bool flag = (bool)skinButton.Tag;
          if (flag)
          {
            skinButton.ForeColor = System.Drawing.Color.White;
          }
          else
          {
            skinButton.ForeColor = System.Drawing.Color.FromArgb(119, 135, 149);
          }
        }
      }
    }
    /// <summary>
    /// Toggles the option only while submit is enabled, so options are frozen after a submission.
    /// Several options can be selected at once.
    /// </summary>
    private void btnOption_Click(object sender, System.EventArgs e)
    {
      if (sender != null)
      {
        if (this.btn_Submit.Enabled)
        {
          CCWin.SkinControl.SkinButton skinButton = (CCWin.SkinControl.SkinButton)sender;
          if (skinButton.Tag.GetType() == typeof(bool))
          {
            bool flag = (bool)skinButton.Tag;
            if (flag)
            {
              skinButton.BaseColor = this.unSelectedColor;
              skinButton.ForeColor = System.Drawing.Color.FromArgb(119, 135, 149);
            }
            else
            {
              skinButton.BaseColor = this.selectedColor;
              skinButton.ForeColor = System.Drawing.Color.White;
            }
            skinButton.Tag = !flag;
          }
          if (this.stuClickedOptionBtnHandleCallBack != null)
          {
            this.stuClickedOptionBtnHandleCallBack();
          }
        }
      }
    }
    /// <summary>
    /// Joins the selected letters in panel order: with A and C selected the text builds as "A,C,"
    /// and trims to "A,C".
    /// </summary>
    private void SubmitAnswer()
    {
      string text = "";
      // Every control in the panel is cast to a skin button, which holds because SetQuestion adds
      // only buttons from CreateOptionButton.
      foreach (CCWin.SkinControl.SkinButton skinButton in this.flp_Options.Controls)
      {
        if (skinButton.Tag.GetType() == typeof(bool))
        {
          bool flag = (bool)skinButton.Tag;
          if (flag)
          {
            text = text + skinButton.Text + ",";
          }
        }
      }
      text = text.TrimEnd(new char[]
      {
        ','
      });
      // With nothing selected, only the empty-answer flag and a toast result, and submit stays
      // enabled.
      if (string.IsNullOrEmpty(text))
      {
        this.isEmptyAnswer = true;
        ToastShowControl.ShowToast(ToastType.Error, "请选择答案!", this, ShowLocation.CenterParent, 2);
      }
      else
      {
        this.isEmptyAnswer = false;
        if (this._SendQuestion != null)
        {
          this._SendQuestion.stuanswers = text;
          // Submit is disabled before the answer event fires, so a repeat click cannot resubmit.
          this.btn_Submit.Enabled = false;
          this.btn_Submit.Text = "提交";
          if (this.stuSendQuestionAnswerHandleCallBack != null)
          {
            this.stuSendQuestionAnswerHandleCallBack(this._SendQuestion);
          }
          // The same info object is reused for each submission, overwriting its id and answer.
          this.stuCollectPicInfo.picId = this._SendQuestion.questionId;
          this.stuCollectPicInfo.studentAnswer = this._SendQuestion.stuanswers;
          // DialogResult is set to OK only when the backend call reports success; otherwise it is
          // left as it was.
          if (FudaoBeApi.PatchCollectPicInfo(this.stuCollectPicInfo).CurrentErrorType == ErrorCode.SUCCESS)
          {
            this.DialogResult = DialogResult.OK;
          }
        }
      }
    }
    [Category("Appearance"), Description("圆角弧度(0为不要圆角")]
    public int Radius
    {
      get
      {
        return this.radius;
      }
      // Negative values are clamped to 0, which makes Round() draw a plain rectangle.
      set
      {
        if (value < 0)
        {
          this.radius = 0;
        }
        else
        {
          this.radius = value;
        }
        base.Refresh();
      }
    }
    /// <summary>
    /// Each paint rebuilds the window Region from the path, so the form's clickable shape follows
    /// the style: a rounded bar when expanded, an ellipse when shrunk.
    /// </summary>
    protected override void OnPaint(PaintEventArgs pe)
    {
      base.OnPaint(pe);
      System.Drawing.Drawing2D.GraphicsPath graphicsPath = null;
      if (this._curStyle == CompStyle.Expand)
      {
        graphicsPath = this.Round();
      }
      else
      {
        graphicsPath = this.Eclisp();
      }
      base.Region = new System.Drawing.Region(graphicsPath);
      System.Drawing.Graphics graphics = pe.Graphics;
      graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
      graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
      // Draws a faint, half-transparent grey outline along the same path as the clip.
      graphics.DrawPath(new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(125, 224, 224, 224)), 1f), graphicsPath);
    }
    /// <summary>
    /// Each corner is an arc whose bounding square has side Radius, drawn clockwise from the
    /// top-left and closed into one figure.
    /// </summary>
    public System.Drawing.Drawing2D.GraphicsPath Round()
    {
      System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
      int num = 0;
      int num2 = 0;
      int width = base.Width;
      int height = base.Height;
      int radius = this.Radius;
      if (radius > 0)
      {
        graphicsPath.AddArc(num, num2, radius, radius, 180f, 90f);
        graphicsPath.AddArc(width - radius, num2, radius, radius, 270f, 90f);
        graphicsPath.AddArc(width - radius, height - radius, radius, radius, 0f, 90f);
        graphicsPath.AddArc(num, height - radius, radius, radius, 90f, 90f);
        graphicsPath.CloseAllFigures();
      }
      else
      {
        // Reached only when Radius is 0, so the offsets vanish and the four lines trace the plain
        // client bounds.
        graphicsPath.AddLine(num + radius, num2, width - radius, num2);
        graphicsPath.AddLine(width, num2 + radius, width, height - radius);
        graphicsPath.AddLine(width - radius, height, num + radius, height);
        graphicsPath.AddLine(num, num2 + radius, num, height - radius);
        graphicsPath.CloseAllFigures();
      }
      return graphicsPath;
    }
    /// <summary>
    /// Fills the whole form with an ellipse. In Shrink the form is 52 by 52, so the result is a
    /// circle.
    /// </summary>
    public System.Drawing.Drawing2D.GraphicsPath Eclisp()
    {
      System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
      Rectangle rect = default(Rectangle);
      int num = 0;
      rect.X = base.ClientRectangle.X + num;
      rect.Y = base.ClientRectangle.Y + num;
      rect.Width = base.Width - 2 * num;
      rect.Height = base.Height - 2 * num;
      graphicsPath.AddEllipse(rect);
      return graphicsPath;
    }
    private void btn_Submit_MouseEnter(object sender, System.EventArgs e)
    {
      if (sender != null)
      {
        this.btn_Submit.Image = Resources.connectclass_img_btn_pressed;
      }
    }
    private void btn_Submit_MouseLeave(object sender, System.EventArgs e)
    {
      if (sender != null)
      {
        this.btn_Submit.Image = Resources.connectclass_img_btn_default;
      }
    }
    /// <summary>
    /// Stores the press time and the cursor point within the button, which the move and release
    /// handlers use.
    /// </summary>
    private void btn_Submit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Left)
      {
        this.mouseDownTime = System.DateTime.Now;
        this.scoreBtnOriginPoint = e.Location;
      }
    }
    private void btn_Submit_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Left)
      {
        // Moves the form by the cursor's offset from the press point. Because the button moves
        // with the form, each move applies only the new delta.
        if (TimeHelper.GetTwoTimeDiffMS(this.mouseDownTime, System.DateTime.Now) >= this.clickToMoveSlash)
        {
          System.Drawing.Point location = new System.Drawing.Point(this.Location.X + (e.X - this.scoreBtnOriginPoint.X), this.Location.Y + (e.Y - this.scoreBtnOriginPoint.Y));
          this.Location = location;
        }
      }
    }
    /// <summary>
    /// Logs every release, then handles short left clicks only. In Shrink they expand the bar; in
    /// Expand with submit enabled they submit.
    /// </summary>
    private void btn_Submit_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (sender != null)
      {
        LogManager.WriteInfo("【课堂Info】:学生点击【提交】选择的答案...");
        if (e.Button == System.Windows.Forms.MouseButtons.Left && TimeHelper.GetTwoTimeDiffMS(this.mouseDownTime, System.DateTime.Now) < this.clickTimeSlash)
        {
          Control control = (Control)sender;
          if (control.Name == this.btn_Submit.Name)
          {
            if (this.CurStyle == CompStyle.Shrink)
            {
              this.CurStyle = CompStyle.Expand;
            }
            else if (this.CurStyle == CompStyle.Expand && this.btn_Submit.Enabled)
            {
              this.SubmitAnswer();
              // An empty answer keeps the bar visible for another try. Any other outcome hides it,
              // even if no question was set.
              if (this.isEmptyAnswer)
              {
                this.Visible = true;
              }
              else
              {
                this.Visible = false;
              }
            }
          }
        }
        if (this.stuClickedSubmitBtnHandleCallBack != null)
        {
          this.stuClickedSubmitBtnHandleCallBack();
        }
      }
    }
    /// <summary>
    /// Lets the user drag the borderless form by pressing on the panel or form background. It
    /// releases mouse capture and sends the form's own handle a system message.
    /// </summary>
    private void Move_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      Win32.ReleaseCapture();
      Win32.SendMessage(base.Handle, 274, 61458, 0);
    }
    /// <summary>
    /// Collapses to the round submit button; the CurStyle setter does the resizing and shifting.
    /// </summary>
    private void btn_ArrowHide_Click(object sender, System.EventArgs e)
    {
      this.CurStyle = CompStyle.Shrink;
      base.Refresh();
    }
    protected override System.Windows.Forms.CreateParams CreateParams
    {
      get
      {
        System.Windows.Forms.CreateParams createParams = base.CreateParams;
        // Adds the drop-shadow class style when the window is created.
        createParams.ClassStyle |= CS_DROPSHADOW;
        createParams.Style |= CS_DROPSHADOW;
        return createParams;
      }
    }
    /// <summary>
    /// Clamps the form into visualRect in screen coordinates, converting through the parent when
    /// there is one. Right and bottom are checked last, so a form wider than the rect ends up
    /// aligned to its right edge.
    /// </summary>
    private void AnswerSelectedComponent_LocationChanged(object sender, System.EventArgs e)
    {
      System.Drawing.Point point = base.Location;
      if (this.Parent != null)
      {
        point = this.Parent.PointToScreen(point);
      }
      System.Drawing.Point point2 = point;
      if (point.X < this.visualRect.Left)
      {
        point2.X = this.visualRect.Left;
      }
      if (point.Y < this.visualRect.Top)
      {
        point2.Y = this.visualRect.Top;
      }
      if (point.X + base.Width > this.visualRect.Right)
      {
        point2.X = this.visualRect.Right - base.Width;
      }
      if (point.Y + base.Height > this.visualRect.Bottom)
      {
        point2.Y = this.visualRect.Bottom - base.Height;
      }
      if (this.Parent != null)
      {
        point2 = this.Parent.PointToClient(point2);
      }
      // Setting Location fires this handler again. Assigning only on a change means that second
      // pass finds nothing to move and ends the cycle.
      if (point.X != point2.X || point.Y != point2.Y)
      {
        base.Location = point2;
      }
    }
    /// <summary>
    /// With the designer's single A button, the first expand gives a panel 60 wide and a form 30 +
    /// 60 + 52 = 142 wide. The location does not shift, because _curStyle already starts as Expand.
    /// </summary>
    public AnswerSelectedComponent()
    {
      this.InitializeComponent();
      this.CurStyle = CompStyle.Expand;
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the designer layout: an arrow picture at x 10, the options panel from x 30, and a
    /// 52-wide submit button docked right. Both the panel and the form background start a window
    /// drag on mouse-down.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.flp_Options = new System.Windows.Forms.FlowLayoutPanel();
      this.btnOption_A = new CCWin.SkinControl.SkinButton();
      this.btn_Submit = new System.Windows.Forms.Button();
      this.btn_ArrowHide = new System.Windows.Forms.PictureBox();
      this.flp_Options.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.btn_ArrowHide)).BeginInit();
      base.SuspendLayout();
      this.flp_Options.Controls.Add(this.btnOption_A);
      this.flp_Options.Location = new System.Drawing.Point(30, 0);
      this.flp_Options.Name = "flp_Options";
      this.flp_Options.Size = new System.Drawing.Size(210, 52);
      this.flp_Options.TabIndex = 64;
      this.flp_Options.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Move_MouseDown);
      this.btnOption_A.BackColor = System.Drawing.Color.White;
      this.btnOption_A.BaseColor = System.Drawing.Color.White;
      this.btnOption_A.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
      this.btnOption_A.ControlState = CCWin.SkinClass.ControlState.Normal;
      this.btnOption_A.DownBack = null;
      this.btnOption_A.DownBaseColor = System.Drawing.Color.FromArgb(80, 192, 89);
      this.btnOption_A.FadeGlow = false;
      this.btnOption_A.Font = new System.Drawing.Font("宋体", 13.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
      this.btnOption_A.ForeColor = System.Drawing.Color.FromArgb(119, 135, 149);
      this.btnOption_A.GlowColor = System.Drawing.Color.Transparent;
      this.btnOption_A.InnerBorderColor = System.Drawing.Color.White;
      this.btnOption_A.IsDrawGlass = false;
      this.btnOption_A.Location = new System.Drawing.Point(10, 6);
      this.btnOption_A.Margin = new System.Windows.Forms.Padding(10, 6, 0, 0);
      this.btnOption_A.MouseBack = null;
      this.btnOption_A.MouseBaseColor = System.Drawing.Color.FromArgb(80, 192, 89);
      this.btnOption_A.Name = "btnOption_A";
      this.btnOption_A.NormlBack = null;
      this.btnOption_A.Radius = 10;
      this.btnOption_A.RoundStyle = CCWin.SkinClass.RoundStyle.All;
      this.btnOption_A.Size = new System.Drawing.Size(40, 40);
      this.btnOption_A.TabIndex = 64;
      this.btnOption_A.Text = "A";
      this.btnOption_A.UseVisualStyleBackColor = false;
      this.btn_Submit.Dock = System.Windows.Forms.DockStyle.Right;
      this.btn_Submit.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.btn_Submit.FlatAppearance.BorderSize = 0;
      this.btn_Submit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.btn_Submit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.btn_Submit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_Submit.ForeColor = System.Drawing.Color.White;
      this.btn_Submit.Image = Resources.connectclass_img_btn_default;
      this.btn_Submit.Location = new System.Drawing.Point(246, 0);
      this.btn_Submit.Margin = new System.Windows.Forms.Padding(0);
      this.btn_Submit.Name = "btn_Submit";
      this.btn_Submit.Size = new System.Drawing.Size(52, 52);
      this.btn_Submit.TabIndex = 65;
      this.btn_Submit.TabStop = false;
      this.btn_Submit.Text = "提交";
      this.btn_Submit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Submit_MouseDown);
      this.btn_Submit.MouseEnter += new System.EventHandler(this.btn_Submit_MouseEnter);
      this.btn_Submit.MouseLeave += new System.EventHandler(this.btn_Submit_MouseLeave);
      this.btn_Submit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Submit_MouseMove);
      this.btn_Submit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Submit_MouseUp);
      this.btn_ArrowHide.Image = Resources.connectclass_icon_collect;
      this.btn_ArrowHide.Location = new System.Drawing.Point(10, 0);
      this.btn_ArrowHide.Name = "btn_ArrowHide";
      this.btn_ArrowHide.Size = new System.Drawing.Size(20, 52);
      this.btn_ArrowHide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.btn_ArrowHide.TabIndex = 66;
      this.btn_ArrowHide.TabStop = false;
      this.btn_ArrowHide.Click += new System.EventHandler(this.btn_ArrowHide_Click);
      base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
      base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      base.ClientSize = new System.Drawing.Size(298, 52);
      base.Controls.Add(this.btn_Submit);
      base.Controls.Add(this.flp_Options);
      base.Controls.Add(this.btn_ArrowHide);
      base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      base.Name = "AnswerSelectedComponent";
      this.LocationChanged += new System.EventHandler(this.AnswerSelectedComponent_LocationChanged);
      base.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Move_MouseDown);
      this.flp_Options.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.btn_ArrowHide)).EndInit();
      base.ResumeLayout(false);
    }
  }
}
