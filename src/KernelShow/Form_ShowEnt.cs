using System;
using System.Windows.Forms;

namespace KernelShow
{
    public class Form_ShowEnt : Form
    {
        public Form_ShowEnt()
        {
            throw new NotImplementedException();
        }
    }
}
