using System.Windows;
using YxFudao_PC.Component;
using System.Drawing.Imaging;
namespace WinMathML
{
}
