    using System.ComponentModel;
using System.Windows.Forms;

namespace TalveLix.Component.Forms
{
}
