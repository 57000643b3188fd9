/*
 * Builds a small progress window: a fixed tool window, centred on screen, kept off the taskbar and
 * without a control box, whose only control is a ProgressBar filling the 500 by 28 client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kernel
{
    // Finestra di avanzamento: i chiamanti leggono la barra come Controls[0].
    public class Form_Progress_Bar : Form
    {
        public Form_Progress_Bar()
        {
            ProgressBar Barra = new ProgressBar();
            Barra.Dock = DockStyle.Fill;
            this.Controls.Add(Barra);
            this.ClientSize = new Size(500, 28);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.ControlBox = false;
        }
    }
}
