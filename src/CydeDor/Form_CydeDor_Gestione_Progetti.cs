/*
 * Holds two static project checks that each take a form; as written, both ignore their arguments
 * and return false, so no project counts as set or active.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CydeDor
{
  public class Form_CydeDor_Gestione_Progetti
  {
    //==========================================================================================
    // IMPOSTA / VERIFICA PROGGETTO ATTIVO
    //==========================================================================================
    public static bool Imposta_Progetto(Form Dcl, ToolTip TT)
    {
      return false;
    }
    public static bool Verifica_Progetto_Attivo(Form Dcl)
    {
      return false;
    }
  }
}
