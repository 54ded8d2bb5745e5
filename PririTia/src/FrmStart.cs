using System.Windows.Forms;

namespace PririTia
{
    public partial class FrmStart : Form
    {

    }
}
