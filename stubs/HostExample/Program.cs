// Host example: start. Command line: <model file> [<.addin manifest>] [--language NAME]
// (NAME as the host's LanguageType, e.g. Italian, English_USA; Italian when omitted). Without a
// manifest the .addin files beside the program are loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LanguageType = Autodesk.Revit.ApplicationServices.LanguageType;

namespace HostExample
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            List<string> file = new List<string>();
            LanguageType lingua = LanguageType.Italian;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--language" && i + 1 < args.Length)
                    lingua = (LanguageType)Enum.Parse(typeof(LanguageType), args[++i], true);
                else
                    file.Add(args[i]);
            }
            if (file.Count == 0)
            {
                Console.Error.WriteLine("usage: HostExample <model file> [<.addin manifest>] [--language NAME]");
                return 2;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Host host = new Host(lingua);
            host.Open(file[0]);
            HostForm finestra = new HostForm(host);
            finestra.Show();
            List<string> manifesti = new List<string>();
            if (file.Count > 1)
                manifesti.Add(file[1]);
            else
                manifesti.AddRange(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.addin"));
            foreach (string manifesto in manifesti)
            {
                try
                {
                    host.Load(manifesto);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(finestra, "The add-in of " + manifesto + " failed to start:\n\n" + ex, finestra.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finestra.Aggiorna();
            Application.Run(finestra);
            return 0;
        }
    }
}
