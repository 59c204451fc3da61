// Stands in for the missing InformNewVersionForm (written from its callers: the login and the
// main window show it for a published client update (LaststVersionData); OK starts FrmUpdate).
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View
{
    /// <summary>
    /// Shows the new version and its notes (LaststVersionData.copy). 立即更新 closes with OK; a
    /// forced update offers no other way out, an optional one also has 以后再说 (Cancel).
    /// </summary>
    public class InformNewVersionForm : BaseForm
    {
        public InformNewVersionForm(LaststVersionData data, bool isShowModal)
        {
            this.Size = new Size(420, 280);
            this.BackColor = Color.White;
            this.EnabledShadow = true;
            this.ShowInTaskbar = !isShowModal;

            bool force = data != null && data.forceUpgrade;
            string version = data == null ? "" : (data.versionStr ?? data.version);

            Label lblTitle = new Label { Text = string.Format("发现新版本 {0}", version), Font = new Font("Microsoft YaHei UI", 16F, FontStyle.Bold, GraphicsUnit.Pixel), Location = new Point(24, 20), AutoSize = true };
            Label lblDesc = new Label { Text = data == null ? "" : (data.copy ?? ""), Location = new Point(24, 56), Size = new Size(372, 140), Font = new Font("Microsoft YaHei UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel) };
            Button btnUpdate = new Button { Text = "立即更新", Size = new Size(120, 36), Location = new Point(276, 216), FlatStyle = FlatStyle.Flat, BackColor = Color.FromArgb(32, 151, 255), ForeColor = Color.White, DialogResult = DialogResult.OK };
            Button btnLater = new Button { Text = "以后再说", Size = new Size(120, 36), Location = new Point(144, 216), FlatStyle = FlatStyle.Flat, DialogResult = DialogResult.Cancel, Visible = !force };

            this.Controls.Add(lblTitle);
            this.Controls.Add(lblDesc);
            this.Controls.Add(btnUpdate);
            this.Controls.Add(btnLater);
            this.AcceptButton = btnUpdate;
            if (!force) this.CancelButton = btnLater;
        }
    }
}
