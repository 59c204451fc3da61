/*
 * Teacher reaction picker: initImageAndText loads five captioned pictures into the image plate and
 * subscribes to its item clicks. A click turns the picture's position into a score and caption,
 * passes both to TeacherThumbsupSelectedAction and hides the panel. Call initImageAndText once
 * before use, since every call appends five more items and adds another click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.DrawBoardTools
{
    public partial class ucToolTeacherThumbsup : TalveLix.Component.BaseFrameUC
    {
        Point mousemoveLocation = new Point(0, 0);

        public Action<int,String> TeacherThumbsupSelectedAction = null;
        public ucToolTeacherThumbsup()
        {
            InitializeComponent();

        }

        public void initImageAndText()
        {
            TalveLix.Component.ImageInfo ii_good = new TalveLix.Component.ImageInfo(Properties.Resources.class_tool_Thumbsup_teacher_good, new Size(90, 90), "very good");
            TalveLix.Component.ImageInfo ii_perfect = new TalveLix.Component.ImageInfo(Properties.Resources.class_tool_Thumbsup_teacher_perfect, new Size(90, 90), "perfect");
            TalveLix.Component.ImageInfo ii_six = new TalveLix.Component.ImageInfo(Properties.Resources.class_tool_Thumbsup_teacher_six, new Size(90, 90), "666");
            TalveLix.Component.ImageInfo ii_nice = new TalveLix.Component.ImageInfo(Properties.Resources.class_tool_Thumbsup_teacher_nice, new Size(90, 90), "棒棒哒");
            TalveLix.Component.ImageInfo ii_gj = new TalveLix.Component.ImageInfo(Properties.Resources.class_tool_Thumbsup_teacher_gj, new Size(90, 90), "赞");


            // The add order sets the click index: good 0, perfect 1, six 2, nice 3, gj 4.
            this.baseImagePlate1.PlateItemsList.Add(ii_good);
            this.baseImagePlate1.PlateItemsList.Add(ii_perfect);
            this.baseImagePlate1.PlateItemsList.Add(ii_six);
            this.baseImagePlate1.PlateItemsList.Add(ii_nice);
            this.baseImagePlate1.PlateItemsList.Add(ii_gj);

            this.baseImagePlate1.PlateItemPadding = new Padding(5, 10, 5, 20);
            this.baseImagePlate1.PlateItemSize = new Size(100, 100);
            this.baseImagePlate1.Invalidate();


            this.baseImagePlate1.ImagePlateItemMouseClick += mouseClickHandle;
        }

        private void mouseClickHandle(object sender, MouseEventArgs e)
        {
            string txt = "";

            // Sender carries the clicked item's zero-based index; e.g. the fourth picture gives 3,
            // so type_index is 4, the caption is 棒棒哒 and the score is 3.
            int type_index = (int)sender + 1;
            int score = 0;
            // The captions here repeat those given in initImageAndText, so changing either list
            // means changing both; an index outside 1 to 5 leaves score 0 and an empty caption.
            if (type_index == 1)
            {
                txt = "very good";
                score = 5;
            }
            else if (type_index == 2)
            {
                txt = "perfect";
                score = 4;
            }
            else if (type_index == 3)
            {
                txt = "666";
                score = 2;
            }
            else if (type_index == 4)
            {
                txt = "棒棒哒";
                score = 3;
            }
            else if (type_index == 5)
            {
                txt = "赞";
                score = 1;
            }

            if (TeacherThumbsupSelectedAction != null) TeacherThumbsupSelectedAction(score,txt);



            // Hidden after the callback runs, so the handler sees the panel still visible.
            this.Visible = false;

        }
    }
}
