    using System.Windows.Forms;
    using System.ComponentModel;

namespace TalveLix.Component
{
}
