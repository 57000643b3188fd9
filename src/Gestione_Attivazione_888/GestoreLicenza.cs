/*
 * Two static license helpers that, as written, ignore any input and return an empty string.
 */
using Gestione_Attivazione_888;
using System.Windows.Forms;

namespace Gestione_Attivazione_888
{
  public class GestoreLicenza
  {
    public static string Leggi_File_Lic_888()
    {
      return "";
    }
    public static string Interfaccia_Utente_888(string t1, string t2, string t3, bool Flag_Concorrente)
    {
      return "";
    }
  }
}
