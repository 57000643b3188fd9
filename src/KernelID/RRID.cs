using System;
using System.Windows.Forms;

namespace KernelID
{
    public class RRID : Form
    {
        public RRID()
        {
            throw new NotImplementedException();
        }
    }
}
