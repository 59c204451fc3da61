/*
 * Shows a panel of twelve shape icons on a single image plate and reports which one the user
 * picks. initShape fills the plate and subscribes to its item-click event, so clicks do nothing
 * until it has run. On a click, the panel hides itself and then passes the clicked item's int
 * value to StyleSelectedAction.
 */
using TalveLix.Component;
using System.Windows.Forms;
using System;
using System.Drawing;
namespace CaldeTix.Component.DrawBoardTools
{
    public partial class ucToolConvenientGraphics : TalveLix.Component.BaseFrameUC
    {
        public ucToolConvenientGraphics()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Receives the int sent by the plate for the clicked item; when null, a click only hides
        /// the panel.
        /// </summary>
        public Action<int> StyleSelectedAction = null;
        /// <summary>
        /// 初始化图形展示面板
        /// </summary>
        public void initShape()
        {
            // Each icon is drawn at 23x23 inside the 44x44 cell size set further down.
            ImageInfo line = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_line, new System.Drawing.Size(23, 23));
            ImageInfo dline = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_dotted, new System.Drawing.Size(23, 23));
            ImageInfo rectangle = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_rectangle, new System.Drawing.Size(23, 23));
            ImageInfo roundship = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_round, new System.Drawing.Size(23, 23));
            ImageInfo equtriagle = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_equtriangle, new System.Drawing.Size(23, 23));
            ImageInfo rigtriagle = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_rigtriangle, new System.Drawing.Size(23, 23));
            ImageInfo corrd = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_coordinate, new System.Drawing.Size(23, 23));
            ImageInfo semicircle = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_semicircle, new System.Drawing.Size(23, 23));
            ImageInfo parallelogram = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_parallelogram, new System.Drawing.Size(23, 23));
            ImageInfo rhombus = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_rhombus, new System.Drawing.Size(23, 23));
            ImageInfo trapezoid = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_trapezoid, new System.Drawing.Size(23, 23));
            ImageInfo rigtrapezoid = new ImageInfo(CaldeTix.Properties.Resources.class_toolstrip_shape_rigtrapezoid, new System.Drawing.Size(23, 23));
            // The order of these Adds is the order of items in PlateItemsList.
            baseImagePlate1.PlateItemsList.Add(line);
            baseImagePlate1.PlateItemsList.Add(dline);
            baseImagePlate1.PlateItemsList.Add(rectangle);
            baseImagePlate1.PlateItemsList.Add(roundship);
            baseImagePlate1.PlateItemsList.Add(equtriagle);
            baseImagePlate1.PlateItemsList.Add(rigtriagle);
            baseImagePlate1.PlateItemsList.Add(corrd);
            baseImagePlate1.PlateItemsList.Add(semicircle);
            baseImagePlate1.PlateItemsList.Add(parallelogram);
            baseImagePlate1.PlateItemsList.Add(rhombus);
            baseImagePlate1.PlateItemsList.Add(trapezoid);
            baseImagePlate1.PlateItemsList.Add(rigtrapezoid);
            // These values replace the designer's zero padding and 30x30 item size.
            baseImagePlate1.PlateItemPadding = new Padding(8, 0, 0, 0);
            baseImagePlate1.PlateItemSize = new System.Drawing.Size(44, 44);
            // Repaints the plate so the newly added items and cell size show.
            baseImagePlate1.Invalidate();
            // Each call appends twelve more items and adds another subscription, so clicks would
            // then run this handler more than once.
            baseImagePlate1.ImagePlateItemMouseClick += mouseClickHandle;
        }
        private void mouseClickHandle(object sender, MouseEventArgs e)
        {
            // The plate sends the clicked item as a boxed int instead of a control; any other
            // sender type makes this cast throw.
            int index = (int)sender;
            // Hidden before the callback runs, so the panel stays closed even if the callback
            // throws.
            this.Visible = false;
            if (StyleSelectedAction != null)
            {
                StyleSelectedAction(index);
            }
        }
        Point mousemoveLocation = new Point(0, 0);
    }
}
