/*
 * Student reaction picker: initImageAndText fills the image plate with four captioned pictures and
 * hooks its click event. A click maps the picture's position to a score, reports it through
 * StudentThumbsupSelectedAction with an empty text, then hides the panel. initImageAndText must
 * run before clicks are reported, and only once, since each call appends four more items and
 * another handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.DrawBoardTools
{
    public partial class ucToolStudentThumbsup : TalveLix.Component.BaseFrameUC
    {
        Point mousemoveLocation = new Point(0, 0);

        public Action<int, String> StudentThumbsupSelectedAction = null;

        public ucToolStudentThumbsup()
        {
            InitializeComponent();

        }

        public void initImageAndText()
        {
            TalveLix.Component.ImageInfo ii_thu = new TalveLix.Component.ImageInfo(Properties.Resources.class_tool_Thumbsup_student_thu, new Size(90, 90), "蟹蟹老师");
            TalveLix.Component.ImageInfo ii_lou = new TalveLix.Component.ImageInfo(Properties.Resources.class_tool_Thumbsup_student_lou, new Size(90, 90), "比心");
            TalveLix.Component.ImageInfo ii_nice = new TalveLix.Component.ImageInfo(Properties.Resources.class_tool_Thumbsup_student_nice, new Size(90, 90), "棒棒哒");
            TalveLix.Component.ImageInfo ii_flower = new TalveLix.Component.ImageInfo(Properties.Resources.class_tool_Thumbsup_student_flower, new Size(90, 90), "送花");


            // The order of these adds fixes the zero-based index the plate reports on click, which
            // mouseClickHandle maps to a score.
            this.baseImagePlate1.PlateItemsList.Add(ii_thu);
            this.baseImagePlate1.PlateItemsList.Add(ii_lou);
            this.baseImagePlate1.PlateItemsList.Add(ii_nice);
            this.baseImagePlate1.PlateItemsList.Add(ii_flower);

            this.baseImagePlate1.PlateItemPadding = new Padding(5, 10, 5, 20);
            this.baseImagePlate1.PlateItemSize = new Size(100, 100);
            this.baseImagePlate1.Invalidate();


            this.baseImagePlate1.ImagePlateItemMouseClick += mouseClickHandle;
        }

        private void mouseClickHandle(object sender, MouseEventArgs e)
        {


            // The plate passes the clicked item's zero-based index as sender; e.g. the third
            // picture gives 2, so type_index is 3 and score is 3, while an index outside 1 to 4
            // leaves score 0.
            int type_index = (int)sender + 1;
            int score = 0;
            if (type_index == 1)
            {
                score = 4;
            }
            else if (type_index == 2)
            {
                score = 2;
            }
            else if (type_index == 3)
            {
                score = 3;
            }
            else if (type_index == 4)
            {
                score = 1;
            }

            if (StudentThumbsupSelectedAction != null) StudentThumbsupSelectedAction(score, "");



            this.Visible = false;

        }
    }
}
