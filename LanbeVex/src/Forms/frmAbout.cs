using System.Reflection;
using System.Windows.Forms;

namespace LanbeVex.Forms
{
    /// <summary>
    /// The about box: product name and the version of the program's assembly.
    /// </summary>
    public partial class frmAbout : frmParent
    {
        #region Constructors

        //---------------------------------------------------------------------- 
        public frmAbout()
        {
            InitializeComponent();

            lblProduct.Text = Application.ProductName;
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        #endregion
    }
}
