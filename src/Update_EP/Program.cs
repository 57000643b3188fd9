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
    /// The arrays below start null and only Listino fills them, one entry per price-list item.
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
    /// Loads the price list at percorso, a text file with one item per line and tab-separated
    /// fields: tariffa, descrizione1..3, prezzo1..5 (missing fields are empty). Lines without a
    /// tariffa are skipped; VociEp888 is the number of items read.
    /// </summary>
    public static void Listino(string percorso)
    {
      System.Collections.Generic.List<string[]> voci = new System.Collections.Generic.List<string[]>();
      foreach (string riga in System.IO.File.ReadAllLines(percorso, System.Text.Encoding.UTF8))
      {
        string[] campi = riga.Split('\t');
        if (campi[0].Trim() != "")
          voci.Add(campi);
      }
      VociEp888 = voci.Count;
      string[][] colonne = new string[9][];
      for (int c = 0; c < 9; c++)
      {
        colonne[c] = new string[VociEp888];
        for (int i = 0; i < VociEp888; i++)
          colonne[c][i] = c < voci[i].Length ? voci[i][c].Trim() : "";
      }
      tariffa = colonne[0];
      descrizione1 = colonne[1];
      descrizione2 = colonne[2];
      descrizione3 = colonne[3];
      prezzo1 = colonne[4];
      prezzo2 = colonne[5];
      prezzo3 = colonne[6];
      prezzo4 = colonne[7];
      prezzo5 = colonne[8];
    }
  }
}
