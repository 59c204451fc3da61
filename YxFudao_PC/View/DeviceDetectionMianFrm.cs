// Stands in for the missing DeviceDetectionMianFrm of YxFudao_PC.View (written from its caller
// DeviceDetectionMainFrmPresenter, the "设备检测" item of the teacher's and the student's left menu:
// the view behind DetectorMainFrmEvent, which receives the speaker, microphone and camera lists
// from the core's RTC test and raises detectMainFrmExitHandler when it closes). Each check it
// offers runs through DeviceDetectionFrmPresenter, the program's detection dialog.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    /// Device check window: a list for each device kind (filled by SetDeviceData) and a button per
    /// check (network, speaker, microphone, camera, handwriting pen). A check opens the detection
    /// dialog for the device chosen in its list.
    /// </summary>
    public class DeviceDetectionMianFrm : Form, DetectorMainFrmEvent
    {
        /// <summary>
        /// Raised from OnFormClosed, after the base close handling has run.
        /// </summary>
        public event DetectMainFrmExitHandler detectMainFrmExitHandler;

        /// <summary>
        /// Holds the latest list for each device kind. SetDeviceData writes it on any thread and
        /// fillList reads it on the UI thread, and every access locks the dictionary itself.
        /// </summary>
        private readonly Dictionary<DeviceDataType, List<KeyValuePair<string, string>>> devices = new Dictionary<DeviceDataType, List<KeyValuePair<string, string>>>();
        private ComboBox cboLoudspeak;
        private ComboBox cboMicrophone;
        private ComboBox cboCamera;

        public DeviceDetectionMianFrm()
        {
            InitializeComponent();
        }

        public void ShowDetectorMainFrm()
        {
            if (this.InvokeRequired)
            {
                // When called from another thread, the call is re-posted to the UI thread and this
                // call returns at once.
                this.BeginInvoke(new MethodInvoker(ShowDetectorMainFrm));
                return;
            }
            this.Show();
            this.Activate();
        }

        /// <summary>
        /// Takes a device list (Key: device id, Value: its name) from any thread; it is shown as soon
        /// as the window exists.
        /// </summary>
        public void SetDeviceData(List<KeyValuePair<string, string>> pair, DeviceDataType type)
        {
            lock (devices)
            {
                // A null list is stored as an empty one, which later clears the matching
                // drop-down.
                devices[type] = pair ?? new List<KeyValuePair<string, string>>();
            }
            // BeginInvoke needs a window handle, so before one exists the list is only stored, and
            // OnHandleCreated picks it up.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(() => fillList(type)));
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Fills all three drop-downs from whatever SetDeviceData stored before the window
            // existed; fillList skips any kind that has not arrived yet.
            fillList(DeviceDataType.Loudspeak);
            fillList(DeviceDataType.Microphone);
            fillList(DeviceDataType.Camera);
        }

        private ComboBox listOf(DeviceDataType type)
        {
            switch (type)
            {
                case DeviceDataType.Loudspeak: return cboLoudspeak;
                case DeviceDataType.Microphone: return cboMicrophone;
                case DeviceDataType.Camera: return cboCamera;
                // Kinds without a drop-down give null, and fillList then does nothing.
                default: return null;
            }
        }

        private void fillList(DeviceDataType type)
        {
            ComboBox cbo = listOf(type);
            if (cbo == null) return;
            List<KeyValuePair<string, string>> list;
            lock (devices)
            {
                if (!devices.TryGetValue(type, out list)) return;
                // Copies the list while holding the lock, so the items are added after the lock is
                // released and another thread can replace the entry meanwhile.
                list = new List<KeyValuePair<string, string>>(list);
            }
            cbo.Items.Clear();
            foreach (var dev in list)
            {
                cbo.Items.Add(new DeviceItem(dev.Key, dev.Value));
            }
            // Whenever the list is non-empty the first device is selected, so its check button has
            // an id to pass.
            if (cbo.Items.Count > 0) cbo.SelectedIndex = 0;
        }

        private string selectedId(ComboBox cbo)
        {
            DeviceItem item = cbo.SelectedItem as DeviceItem;
            // With nothing selected, for example an empty list, the id is an empty string.
            return item != null ? item.Id : "";
        }

        private void startCheck(DeviceDetectionClickType type, string deviceID)
        {
            // Each click makes its own presenter, which opens the detection dialog for that check
            // and device; the network and pen checks pass an empty id.
            DeviceDetectionFrmPresenter presenter = new DeviceDetectionFrmPresenter();
            presenter.deviceDetectornFrmViewShow(type, deviceID);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (detectMainFrmExitHandler != null)
            {
                detectMainFrmExitHandler();
            }
        }

        private class DeviceItem
        {
            public readonly string Id;
            private readonly string name;
            public DeviceItem(string id, string name) { this.Id = id; this.name = name; }
            /// <summary>
            /// Shows the id when the device has no name, so an unnamed entry still has text.
            /// </summary>
            public override string ToString() { return string.IsNullOrEmpty(name) ? Id : name; }
        }

        private Button checkButton(string text, int y, EventHandler click)
        {
            Button btn = new Button();
            btn.Text = text;
            // Every check button sits in the right-hand column at x 330, with its top at the row's
            // y.
            btn.Location = new Point(330, y);
            btn.Size = new Size(90, 28);
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderColor = Color.FromArgb(29, 174, 248);
            btn.ForeColor = Color.FromArgb(29, 174, 248);
            btn.BackColor = Color.White;
            btn.Cursor = Cursors.Hand;
            btn.Click += click;
            return btn;
        }

        private Label rowLabel(string text, int y)
        {
            Label lbl = new Label();
            lbl.Text = text;
            // Placed 5 pixels below the row's top.
            lbl.Location = new Point(24, y + 5);
            lbl.Size = new Size(70, 20);
            lbl.ForeColor = Color.FromArgb(51, 51, 51);
            return lbl;
        }

        private ComboBox deviceList(int y)
        {
            ComboBox cbo = new ComboBox();
            // DropDownList allows no typed text, so only listed devices can be chosen.
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo.Location = new Point(100, y + 2);
            cbo.Size = new Size(215, 24);
            return cbo;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cboLoudspeak = deviceList(60);
            this.cboMicrophone = deviceList(100);
            this.cboCamera = deviceList(140);
            this.Controls.Add(rowLabel("网络", 20));
            this.Controls.Add(checkButton("网络检测", 20, (s, e) => startCheck(DeviceDetectionClickType.Network, "")));
            this.Controls.Add(rowLabel("扬声器", 60));
            this.Controls.Add(this.cboLoudspeak);
            this.Controls.Add(checkButton("扬声器检测", 60, (s, e) => startCheck(DeviceDetectionClickType.Loudspeaker, selectedId(cboLoudspeak))));
            this.Controls.Add(rowLabel("麦克风", 100));
            this.Controls.Add(this.cboMicrophone);
            this.Controls.Add(checkButton("麦克风检测", 100, (s, e) => startCheck(DeviceDetectionClickType.Microphone, selectedId(cboMicrophone))));
            this.Controls.Add(rowLabel("摄像头", 140));
            this.Controls.Add(this.cboCamera);
            this.Controls.Add(checkButton("摄像头检测", 140, (s, e) => startCheck(DeviceDetectionClickType.Camera, selectedId(cboCamera))));
            this.Controls.Add(rowLabel("手写板", 180));
            this.Controls.Add(checkButton("手写板检测", 180, (s, e) => startCheck(DeviceDetectionClickType.Pen, "")));
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(444, 230);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设备检测";
            this.ResumeLayout(false);
        }
    }
}
