//*************************************
// Program.cs
// Programma di avvio della Maschera Applicativa Principale
//--------------------------------------------------------------
// 08/07/2012 Aggiunto gestione anomalie
//--------------------------------------------------------------
// KERNEL_LINGUA --> OK
// FILE_INI_NET --> OK
//--------------------------------------------------------------
// 21/12/2019 Predisposizione per interfaccia al Cloud CinC
//*************************************
using System;
using System.Linq;
using System.Windows.Forms;

namespace Computi_in_Cloud
{
    /// <summary>
    /// Startup checks the arguments, stores the credentials in Form_TS static fields and opens the
    /// main window only when the expected arguments are present.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Path taken from the fifth argument ("/ini:"). It stays empty if that argument is absent
        /// or lacks the tag.
        /// </summary>
        public static string FileIni = "";

        /// <summary>
        /// Identificativo Preventivo in Apertura
        /// </summary>
        public static string Api_Id_Preventivo = "";

        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main(string[] Parametri_Di_Ingresso)
        {
            // Expected order: "/revit", then "/licenza:", "/user:", "/pw:", "/ini:" and
            // "/lingua:", each at its own position. A tag placed at another position is ignored.
            if (Parametri_Di_Ingresso.Length == 0)
            {
                // Se non ci sono argomenti in input l'operatore sta agendo al di fuori di Revit
                // Non lo facciamo proseguire
                MessageBox.Show(
                    "Questa applicazione deve essere avviata dall'interno di Autodesk Revit." + "\n\n" + "Condizione di errore n° 01" + "\n" +
                    "Non è possibile proseguire in questo contesto!","Informazione per l'operatore",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The comparison is done on lowercase text, so "/REVIT" is accepted too.
                if (Parametri_Di_Ingresso[0].ToLower() != "/revit")
                {
                    // Se il primo argomento non è /revit l'operatore sta agendo al di fuori di Revit
                    // Non lo facciamo proseguire
                    MessageBox.Show(
                        "Questa applicazione deve essere avviata dall'interno di Autodesk Revit." + "\n\n" + "Condizione di errore n° 02" + "\n" +
                        "Non è possibile proseguire in questo contesto!", "Informazione per l'operatore",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Visual styles must be set before any form is created, so these calls come
                    // before Form_TS is built.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Parsing runs inside this try. A non-numeric licence such as "/licenza:abc"
                    // makes Convert.ToInt32 throw, and the catch below shows the credentials
                    // message.
                    try
                    {
                        // Dizionario del Linguaggio
                        Form_TS.Credenziali_TS_Licenza = 0;
                        // The credentials are reset first, so a missing argument leaves an empty
                        // value rather than an earlier one.
                        Form_TS.Credenziali_TS_E_Mail = "";
                        Form_TS.Credenziali_TS_Pw = "";
                        if (Parametri_Di_Ingresso.Count() > 1)
                        {
                            if (Parametri_Di_Ingresso[1].ToLower() != "")
                            {
                                if (Parametri_Di_Ingresso[1].ToLower().IndexOf("/licenza:") > -1)
                                {
                                    // The search runs on the lowercase copy, but the value is cut
                                    // from the original text, so its case is kept. The 9 is the
                                    // length of "/licenza:"; for example, "/licenza:123" gives
                                    // "123" and then 123. Anything before the tag is skipped.
                                    var Lic= Parametri_Di_Ingresso[1].Substring(Parametri_Di_Ingresso[1].ToLower().IndexOf("/licenza:") + 9).Trim();
                                    Form_TS.Credenziali_TS_Licenza = Convert.ToInt32(Lic);
                                }
                            }
                        }
                        if (Parametri_Di_Ingresso.Count() > 2)
                        {
                            if (Parametri_Di_Ingresso[2].ToLower() != "")
                            {
                                if (Parametri_Di_Ingresso[2].ToLower().IndexOf("/user:") > -1) Form_TS.Credenziali_TS_E_Mail = Parametri_Di_Ingresso[2].Substring(Parametri_Di_Ingresso[2].ToLower().IndexOf("/user:") + 6).Trim();
                            }
                        }
                        if (Parametri_Di_Ingresso.Count() > 3)
                        {
                            if (Parametri_Di_Ingresso[3].ToLower() != "")
                            {
                                if (Parametri_Di_Ingresso[3].ToLower().IndexOf("/pw:") > -1)
                                {
                                    // The 4 is the length of "/pw:". The rest of the argument,
                                    // trimmed, becomes the password.
                                    if (Parametri_Di_Ingresso[3].ToLower().IndexOf("/pw:") > -1) Form_TS.Credenziali_TS_Pw = Parametri_Di_Ingresso[3].Substring(Parametri_Di_Ingresso[3].ToLower().IndexOf("/pw:") + 4).Trim();
                                }
                            }
                        }
                        if (Parametri_Di_Ingresso.Count() > 4)
                        {
                            if (Parametri_Di_Ingresso[4].ToLower() != "")
                            {
                                // The 5 is the length of "/ini:".
                                if (Parametri_Di_Ingresso[4].ToLower().IndexOf("/ini:") > -1) FileIni = Parametri_Di_Ingresso[4].Substring(Parametri_Di_Ingresso[4].ToLower().IndexOf("/ini:") + 5).Trim();
                            }
                        }
                        if (Parametri_Di_Ingresso.Count() > 5)
                        {
                            if (Parametri_Di_Ingresso[5].ToLower() != "")
                            {
                                if (Parametri_Di_Ingresso[5].ToLower().IndexOf("/lingua:") > -1)
                                {
                                    // The 8 is the length of "/lingua:". This is the only argument
                                    // that decides whether the window opens (see the check below).
                                    Kernel_Lingua.Lingua.Codice_Lingua= Parametri_Di_Ingresso[5].Substring(Parametri_Di_Ingresso[5].ToLower().IndexOf("/lingua:") + 8).Trim();
                                }
                            }
                        }
                        // If Codice_Lingua is still empty at this point, the main window is never
                        // opened and the missing-parameters message is shown instead.
                        if (Kernel_Lingua.Lingua.Codice_Lingua != "")
                        {
                            // The language tables are loaded before Form_TS, because both the form
                            // and the catch below read messages through Lingua.Str.
                            Kernel_Lingua.Lingua.Assegnazione_Matrici_Lingue();
                            try
                            {
                                // Avviamo l'Interfaccia Principale
                                Application.Run(new Form_TS());
                            }
                            catch (Exception eGenEx)
                            {
                                // The error text is copied to the clipboard before it is shown.
                                // Clipboard calls need the STA thread set by the attribute on
                                // Main.
                                Clipboard.Clear();
                                Clipboard.SetText(eGenEx.Message.Trim());
                                MessageBox.Show(Kernel_Lingua.Lingua.Str(2) + eGenEx.Message.ToString() + Kernel_Lingua.Lingua.Str(3), Kernel_Lingua.Lingua.Str(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            MessageBox.Show(
                                "Uno o più parametri previsti sono mancanti o non conformi" + "\n\n" +
                                "Non è possibile proseguire in questo contesto!", "Informazione per l'operatore",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    catch (Exception eParErr)
                    {
                        // This catches failures while reading the arguments or loading the
                        // language tables. Errors raised inside the window are caught by the inner
                        // catch.
                        MessageBox.Show(
                            "Non è stato possibile leggere i parametri contenenti le credenziali di accesso ai servizi Cloud." +"\n\n" +
                            "Si consiglia di provare ad accedervi manualmente dal WEB." +"\n\n" +
                            "Dettaglio dell'errore:"+"\n\n"+
                            eParErr.Message.ToString() + "\n\n" +
                            "Non è possibile proseguire in questo contesto!", "Informazione per l'operatore",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }
    }
}
