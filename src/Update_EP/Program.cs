using System.Security;
using Autodesk.Revit.DB;
using Gestione_Attivazione_DEI;

namespace Update_EP
{
  // ====================================================================================================
  // PROGRAM
  // ====================================================================================================
  public class Program
  {
    /// <summary>
    /// The arrays below start null and only Listino could fill them, but here it is empty, so they
    /// stay null.
    /// </summary>
    public static int VociEp888 = 0;
    public static string[] tariffa = null;
    public static string[] descrizione1 = null;
    public static string[] descrizione2 = null;
    public static string[] descrizione3 = null;
    public static string[] prezzo1 = null;
    public static string[] prezzo2 = null;
    public static string[] prezzo3 = null;
    public static string[] prezzo4 = null;
    public static string[] prezzo5 = null;

    /// <summary>
    /// This does nothing with the path, so callers get no price list loaded.
    /// </summary>
    public static void Listino(string percorso)
    {
    }
  }
}
