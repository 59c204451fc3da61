// Stands in for the missing FrmResourceSender of the IM edit box (ucImEdit's "send a resource"
// button), written from its caller: a dialog showing the resource library in chat mode
// (ResourceMain, OpResourceForm.Chat); choosing a resource closes it with OK and selectInfo set.
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;

namespace YxFudao_PC.ComponentV2.IM
{
    /// <summary>
    /// 发送资源窗口
    /// </summary>
    public class FrmResourceSender : Form
    {
        /// <summary>
        /// 选中的资源（realResObj为TeacherResource）
        /// </summary>
        public ResItemData selectInfo = null;

        private ResourceMain resourceMain;

        public FrmResourceSender()
        {
            InitializeComponent();
            resourceMain.ResourceSelectedCallBack += ResourceMain_ResourceSelectedCallBack;
            // The picker's own close button ends the dialog, as a choice does.
            resourceMain.CloseHanlder += (s, e) => this.DialogResult = DialogResult.Cancel;
            // Mono's ShowDialog disables every other form, the hosted picker (TopLevel = false) too.
            this.Shown += (s, e) => resourceMain.Enabled = true;
        }

        private void ResourceMain_ResourceSelectedCallBack(TeacherResource res)
        {
            if (res == null)
                return;
            selectInfo = new ResItemData();
            selectInfo.realResObj = res;
            selectInfo.id = res.id;
            selectInfo.title = res.title;
            selectInfo.resType = res.ResType;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.resourceMain = new YxFudao_PC.View.ResourceMain(YxFudao_PC.View.ResourceMain.OpResourceForm.Chat);
            this.SuspendLayout();
            // 
            // resourceMain
            // 
            this.resourceMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourceMain.TopLevel = false;
            this.resourceMain.Visible = true;
            // 
            // FrmResourceSender
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.Controls.Add(this.resourceMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmResourceSender";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "发送资源";
            this.ResumeLayout(false);
        }
    }
}
