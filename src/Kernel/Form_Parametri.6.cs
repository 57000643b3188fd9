using System;

namespace Kernel
{
    public partial class Form_Parametri
    {
        private void InitializeComponent()
        {
            throw new NotImplementedException();
        }

        private void PopolaGriglia()
        {
            throw new NotImplementedException();
        }
    }
}
