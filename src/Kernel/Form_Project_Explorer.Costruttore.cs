/*
 * The form's constructor only builds the controls; the Load handler fills and reads the data.
 */
using Autodesk.Revit.DB;
using System.Windows.Forms;
using Kernel;
using Kernel_Lingua;
using BraleRa;

namespace Kernel
{
    public partial class Form_Project_Explorer
    {
        public Form_Project_Explorer()
        {
            InitializeComponent();
        }
    }
}
