/*
 * Placeholder project checks for this area: both methods ignore their arguments and return false,
 * so a caller always gets the result for "not set" or "not active".
 */
using Autodesk.Revit.UI;
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Kernel;
using Kernel_Lingua;
using Newtonsoft.Json;
using static System.Net.WebRequestMethods;

namespace BraleRa
{
    public class Form_CydeDor_Gestione_Progetti
    {

        public static Boolean Imposta_Progetto(Form Dcl, ToolTip TT)
        {
            return false;
        }

        public static Boolean Verifica_Progetto_Attivo(Form Dcl)
        {
            return false;
        }
    }

}
