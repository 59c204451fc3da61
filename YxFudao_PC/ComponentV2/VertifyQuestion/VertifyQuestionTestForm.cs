// Stands in for the missing VertifyQuestionTestForm, the "答题测试" (teacher qualification test) window
// of the teacher left menu, written from its caller (TeacherLeftMune: new, StartPosition,
// ShowDialog): a dialog hosting the test pages, which start at VertifySetting. The pages follow one another
// inside it (提交 puts the report over the test, 再次测试 a new test), so a button of the pages
// doesn't end the dialog: 提交 and 再次测试 carry DialogResult.Cancel from their designers.
using System.Windows.Forms;
using YxFudao_PC.View;

namespace YxFudao_PC.ComponentV2.VertifyQuestion
{
    /// <summary>
    /// 答题测试窗口
    /// </summary>
    public class VertifyQuestionTestForm : Form
    {
        private VertifySetting vertifySetting;

        public VertifyQuestionTestForm()
        {
            this.ControlAdded += keepPagesOpen;
            InitializeComponent();
        }

        private void keepPagesOpen(object sender, ControlEventArgs e)
        {
            if (e.Control is IButtonControl button)
                button.DialogResult = DialogResult.None;
            e.Control.ControlAdded += keepPagesOpen;
            foreach (Control child in e.Control.Controls)
                keepPagesOpen(e.Control, new ControlEventArgs(child));
        }

        private void InitializeComponent()
        {
            this.vertifySetting = new YxFudao_PC.View.VertifySetting();
            this.SuspendLayout();
            // 
            // vertifySetting
            // 
            this.vertifySetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vertifySetting.Location = new System.Drawing.Point(0, 0);
            this.vertifySetting.Name = "vertifySetting";
            this.vertifySetting.Size = new System.Drawing.Size(945, 740);
            this.vertifySetting.TabIndex = 0;
            // 
            // VertifyQuestionTestForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(945, 740);
            this.Controls.Add(this.vertifySetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VertifyQuestionTestForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "答题测试";
            this.ResumeLayout(false);
        }
    }
}
