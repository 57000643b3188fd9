/*
 * Releases the components container when disposing, then lets the base form release the rest.
 */
using System.Windows.Forms;

namespace Ordinamento
{
    public partial class Form_Ordinamento : Form
    {

        protected override void Dispose(bool disposing)
        {

            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);

        }

    }
}
