/*
 * Holds two static flags and two static user and password strings, all starting false or empty,
 * plus a credential check that returns false for any input.
 */
using System.Windows.Forms;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace Gestione_Attivazione_DEI
{
  class GestioneCydeDorbim
  {
    public static bool DeiDebug = false;
    public static bool ConvalidaLicenzeDEI = false; // attivazione licenze DEI

    public static string User_Dei_Ori = "";
    public static string Password_Dei_Ori = "";

    //=============================    
    // VERIFICA CREDENZIALI DEI
    //============================= 
    public static bool Verifica_Credenziali_Dei(System.Windows.Forms.Form Dialogo, string Txt1, string Txt2, string Txt3)
    {
      return false;
    }
  }
}
