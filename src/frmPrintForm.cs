using System.Data;
using System.Windows.Forms;

namespace Hazel.Forms
{
    /// <summary>
    /// The report preview window. Callers find the Panel named panel1, put their report viewer
    /// in it, then set the title and width and show the form.
    /// </summary>
    public partial class frmPrintForm : Form
    {
        /// <summary>
        /// The callers bind their rows to the viewer themselves, so the table and colours are
        /// taken for their argument list and not kept.
        /// </summary>
        public frmPrintForm(DataTable Data, string wsdl, string BackgroundColour, string ButtonColour)
        {
            InitializeComponent();
        }
    }
}
