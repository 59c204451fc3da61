/*
 * Shows one item control per top-level stage in a flow panel and keeps selection in step among
 * them. A click on an item deselects every other item and forwards the clicked link id through
 * SelectLinkAction, while SelectCourseStage selects by id from outside without raising that
 * action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 显示课件阶段控件.
    /// </summary>
    public partial class CoursewareStageControl2 : UserControl
    {
        private Action<string> courseStageSelectedAction;

        /// <summary>
        /// Invoked with the link id each time an item reports a selection by click.
        /// </summary>
        public Action<string> SelectLinkAction = null;

        private List<CoursewareStruct> structs;

        public CoursewareStageControl2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Items are appended to flp_body, which is not cleared here, and each Tag holds the stage
        /// Id; a null list throws.
        /// </summary>
        public void SetInfo(List<CoursewareStruct> structs)
        {
            this.structs = structs;
            for (int i = 0; i < structs.Count; i++)
            {
                CoursewareItemControl2 control = new CoursewareItemControl2();
                control.Tag = structs[i].Id;
                control.SetInfo(structs[i]);
                // Every item reports selection to the same callback, which coordinates the others.
                control.SelectedAction = new Action<object, string>(courseStageSeletedCallback);

                flp_body.Controls.Add(control);
            }
        }

        private void courseStageSeletedCallback(object sender, string selectLinkId)
        {
            foreach (var control in flp_body.Controls)
            {
                CoursewareItemControl2 courseStageItem = control as CoursewareItemControl2;
                // The sender is compared by reference, so only the clicked item keeps its
                // selection.
                if (courseStageItem == sender as CoursewareItemControl2)
                {
                    continue;
                }

                courseStageItem.CancelSelect();
            }

            if (SelectLinkAction != null)
            {
                SelectLinkAction(selectLinkId);
            }
        }

        /// <summary>
        /// A null or empty id is ignored and leaves the current selection unchanged.
        /// </summary>
        public void SelectCourseStage(string selectLinkId)
        {
            if (string.IsNullOrEmpty(selectLinkId))
            {
                return;
            }
            foreach (var control in flp_body.Controls)
            {
                CoursewareItemControl2 courseStageItem = control as CoursewareItemControl2;
                // Each item decides from its own stage data whether the id belongs to it; matching
                // items select that id, all others are deselected.
                if (courseStageItem.CheckIsSelected(selectLinkId))
                {
                    courseStageItem.DoSelect(selectLinkId);
                    continue;
                }

                courseStageItem.CancelSelect();
            }
        }
    }

    partial class CoursewareStageControl2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flp_body = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // flp_body
            // 
            this.flp_body.AutoScroll = true;
            this.flp_body.BackColor = System.Drawing.Color.White;
            this.flp_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_body.Location = new System.Drawing.Point(0, 0);
            this.flp_body.Name = "flp_body";
            this.flp_body.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.flp_body.Size = new System.Drawing.Size(656, 94);
            this.flp_body.TabIndex = 0;
            // 
            // panel_bottom
            // 
            this.panel_bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 94);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(656, 10);
            this.panel_bottom.TabIndex = 1;
            // 
            // CoursewareStageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.flp_body);
            this.Controls.Add(this.panel_bottom);
            this.Name = "CoursewareStageControl";
            this.Size = new System.Drawing.Size(656, 104);
            this.ResumeLayout(false);

        }

        #endregion

        private FlowLayoutPanel flp_body;
        private Panel panel_bottom;
    }
}
