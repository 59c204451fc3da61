// Stands in for the missing ucPlayBackDateList, one date group of the student's playback list
// (ucPlayBackList), written from its caller: a date heading over one row per recording of that
// date; a row's "回看" pushes the "PlayBack" UI message (recording, click time), which the playback
// tab ucPlayBack handles by opening the player.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.Playback
{
    /// <summary>
    /// 课程回看的日期分组
    /// </summary>
    public class ucPlayBackDateList : UserControl
    {
        private const int RowHeight = 40;
        private const int TitleHeight = 36;

        public ucPlayBackDateList(string date, List<PlayBackResultData> playbacks)
        {
            this.BackColor = Color.White;
            this.Width = 900;
            Label lbl_date = new Label();
            lbl_date.Text = date;
            lbl_date.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
            lbl_date.ForeColor = Color.FromArgb(51, 51, 51);
            lbl_date.TextAlign = ContentAlignment.MiddleLeft;
            lbl_date.SetBounds(10, 0, 400, TitleHeight);
            this.Controls.Add(lbl_date);

            int top = TitleHeight;
            if (playbacks != null)
            {
                foreach (PlayBackResultData item in playbacks)
                {
                    this.Controls.Add(createRow(item, top));
                    top += RowHeight;
                }
            }
            this.Height = top + 6;
        }

        private Panel createRow(PlayBackResultData item, int top)
        {
            Panel row = new Panel();
            row.SetBounds(0, top, this.Width, RowHeight);
            row.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

            DateTime start = TimeHelper.ConvertLongToDateTime(item.startTime);
            DateTime end = TimeHelper.ConvertLongToDateTime(item.endTime);
            Label lbl_time = newLabel(string.Format("{0}-{1}", start.ToString("HH:mm"), end.ToString("HH:mm")), 20, 120);
            Label lbl_name = newLabel(item.lessonName, 150, 360);
            Label lbl_teacher = newLabel(item.TeacherShowName, 520, 160);
            row.Controls.Add(lbl_time);
            row.Controls.Add(lbl_name);
            row.Controls.Add(lbl_teacher);

            LinkLabel lnk_play = new LinkLabel();
            lnk_play.Text = "回看";
            lnk_play.Font = new Font("微软雅黑", 9F);
            lnk_play.LinkColor = UIThemeColor.MainUIColor;
            // Top-aligned text in a label centred on the row: Mono places a LinkLabel's link area (drawing and clicks) at
            // the top whatever the TextAlign.
            lnk_play.SetBounds(700, (RowHeight - 20) / 2, 60, 20);
            lnk_play.LinkClicked += (s, e) =>
            {
                UIMessageDisptcher.Instance.PushMessage("PlayBack", new object[] { item, DateTime.Now });
            };
            row.Controls.Add(lnk_play);
            return row;
        }

        private Label newLabel(string text, int left, int width)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.AutoEllipsis = true;
            lbl.Font = new Font("微软雅黑", 9F);
            lbl.ForeColor = Color.FromArgb(102, 102, 102);
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.SetBounds(left, 0, width, RowHeight);
            return lbl;
        }
    }
}
