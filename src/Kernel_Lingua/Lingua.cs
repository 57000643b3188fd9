/*
 * Holds the four startup messages for the language in Codice_Lingua, which the caller sets before
 * calling Assegnazione_Matrici_Lingue; Str then reads them by index.
 */
namespace Kernel_Lingua
{
    /// <summary>
    /// Testi del programma Computi in Cloud (avviato dall'add-in con /lingua:): i soli messaggi
    /// del suo avvio, nella lingua ricevuta (it-IT se sconosciuta).
    /// </summary>
    public class Lingua
    {
        public static string Codice_Lingua = "";
        public static string Lingua_Listino = "";
        /// <summary>
        /// Four nulls until loading, so Str returns "" for every index before
        /// Assegnazione_Matrici_Lingue runs.
        /// </summary>
        private static string[] Testi = new string[4];

        public static void Assegnazione_Matrici_Lingue()
        {
            switch (Codice_Lingua)
            {
                case "en-GB": Testi = new[] { "", "Operator information", "An unexpected error occurred:\n\n", "\n\nThe message has been copied to the clipboard." }; break;
                case "es-ES": Testi = new[] { "", "Información para el operador", "Se ha producido un error inesperado:\n\n", "\n\nEl mensaje se ha copiado en el portapapeles." }; break;
                case "fr-FR": Testi = new[] { "", "Information pour l'opérateur", "Une erreur inattendue s'est produite :\n\n", "\n\nLe message a été copié dans le presse-papiers." }; break;
                case "de-DE": Testi = new[] { "", "Information für den Benutzer", "Ein unerwarteter Fehler ist aufgetreten:\n\n", "\n\nDie Meldung wurde in die Zwischenablage kopiert." }; break;
                // Any code other than the four listed, including "", gives the Italian messages.
                default: Testi = new[] { "", "Informazione per l'operatore", "Si è verificato un errore imprevisto:\n\n", "\n\nIl messaggio è stato copiato negli appunti." }; break;
            }
            Lingua_Listino = Codice_Lingua;
        }

        public static string Str(int N)
        {
            // Out-of-range or null entries give ""; index 0 is always empty, so only indexes 1 to
            // 3 carry text.
            if (N < 0 || N >= Testi.Length || Testi[N] == null) { return ""; }
            return Testi[N];
        }
    }
}
