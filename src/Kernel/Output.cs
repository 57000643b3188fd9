/*
 * Compile-time product name and flag constants; IO_BIM.NomeProdotto takes its value from
 * NomeProdotto_Output.
 */
using System.Windows.Forms;

namespace Kernel
{
    internal class Output
    {
        // COMPUTI IN CLOUD
        public const string NomeProdotto_Output = "Computi in Cloud";
        public const string NomeProdotto_Autore_Output = "Computi in Cloud di SolraDex";

        public const bool Prodotto_Da_Autorizzare = false;

        public const string Cartella_Cloud = "";
    }
}
