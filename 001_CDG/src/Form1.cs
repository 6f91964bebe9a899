using CDG;
using System.Windows.Forms;

namespace CDG
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The player window; the CDGPlayer has to be given a PictureBox and, if wanted, labels to
        /// draw into.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }
    }
}
