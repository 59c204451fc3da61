/*
 * User control showing the designer-built loading animation and label, centered by its table
 * layout.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace YxFudao_PC.Component
{
    /// <summary>
    /// 类描述： 加载动画控件 
    /// </summary>
    public partial class LoadingControl : UserControl
    {
        public LoadingControl()
        {
            this.InitializeComponent();
        }
    }
}
