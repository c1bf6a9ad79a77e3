using System.Windows.Forms;

namespace ProfileStatsViewer
{
    public partial class ProfileStatsViewer : Form
    {
    }

}
