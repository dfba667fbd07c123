/*
 * Shows a fixed image of the Users table schema in a tool window.
 */
using System.Windows.Forms;
using CyteVik.Backends;

namespace CyteVik
{
    public partial class DBSchema : Form
    {
        public DBSchema()
        {
            InitializeComponent();
        }
    }
}
