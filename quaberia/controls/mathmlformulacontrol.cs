/*
 * A WinForms control that renders a formula held as text and paints it as a bitmap. Setting
 * Contents rebuilds a canvas through MathMLFormula.drawFormula, first converting LaTeX to MathML
 * when latex is true, then invalidates the control. OnPaint draws that canvas image at the origin
 * and resizes the control to the image. Static helpers render a bitmap without a control and pass
 * font and glyph folders to ApplicationConfiguration.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;

namespace quaberia.controls
{
    public class MathMLFormulaControl : UserControl
    {
        readonly MathMLFormula formula;
        /// <summary>
        /// Read only inside BuildCanvas, so a change takes effect at the next Contents assignment.
        /// </summary>
        public bool latex = false;
        private string contents;
        QuabeRiaCanvas mathCanvas;


        public MathMLFormulaControl()
        {
            InitializeComponent();
            // In design mode formula stays null; BuildCanvas and OnPaint also return early then,
            // so it is never used.
            if (this.DesignMode) return;
            quaberia.ApplicationConfiguration.setWebApp(false);
            formula = new MathMLFormula();

        }

        public string Contents
        {
            get
            {
                return contents;
            }
            set
            {
                this.contents = value;
                this.BuildCanvas();
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.DesignMode) return;
            // Until Contents is first set there is no canvas, and only the base background is
            // painted.
            if (mathCanvas == null) return;
            // The bitmap is regenerated on every paint, and the control's size follows the
            // rendered formula.
            Bitmap b = mathCanvas.drawImage();
            this.Width = b.Width;
            this.Height = b.Height;
            e.Graphics.DrawImage(b, 0, 0);
        }

        private void BuildCanvas()
        {
            if (this.DesignMode) return;
            String strFormula = contents;

            if (latex)
            {
                strFormula = formula.convertLatexToMathML(strFormula);
                Trace.WriteLine(strFormula);

            }
            mathCanvas = formula.drawFormula(strFormula);
        }


        private void MathMLView_Load(object sender, EventArgs e)
        {

        }

        public static void setFolderUrlForFonts(String path)
        {
            ApplicationConfiguration.setFolderUrlForFonts(path);
        }

        public static void setFolderUrlForGlyphs(String path)
        {
            ApplicationConfiguration.setFolderUrlForGlyphs(path);
        }

        /// <summary>
        /// Each call uses its own MathMLFormula, independent of any control's latex setting or
        /// contents.
        /// </summary>
        public static Bitmap generateBitmap(String mathml)
        {
            MathMLFormula formula1 = new MathMLFormula();
            QuabeRiaCanvas canvas1 = formula1.drawFormula(mathml);
            return canvas1.drawImage();
        }

        public static Bitmap generateBitmapFromLatex(String latexValue)
        {

            MathMLFormula formula1 = new MathMLFormula();
            String mathml = formula1.convertLatexToMathML(latexValue);
            Trace.WriteLine(mathml);
            QuabeRiaCanvas canvas1 = formula1.drawFormula(mathml);
            return canvas1.drawImage();
        }

        #region Designer
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MathMLView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MathMLView";
            this.Load += new System.EventHandler(this.MathMLView_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
