/*
 * The constructor only builds the controls; texts and values are filled in on Load.
 */
using System.Windows.Forms;

namespace Ordinamento
{
    public partial class Form_Ordinamento : Form
    {

        public Form_Ordinamento()
        {
            InitializeComponent();
        }

    }
}
