using System;
using System.Globalization;
using System.Windows.Forms;
using KernelDichiarazioni;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {
        // Motore delle formule usato da ComputaFormule: la variante _25 (Kernel_Precedente) si appoggia a
        // RisolviParentesi_25, RisolviQuadre_25 e RisolviEquazione_25; la variante AI tratta le quadre come parentesi,
        // rispetta la precedenza degli operatori da sinistra a destra e risolve @INT(...) dove compare.

        /// <summary>
        /// Risolve nel campo della griglia le espressioni rimaste che contengono il simbolo ("[" quadre, altrimenti
        /// parentesi e operatori); un segno iniziale non conta. Con Aggiorna il risultato sostituisce il campo.
        /// </summary>
        public void Scomponi_25(int Colonna, int Riga, string Simbolo, bool Aggiorna)
        {
            string Valore = GridElenco[Colonna, Riga].Value.ToString().Trim();
            if (Valore.Length < 2 || Valore.IndexOf(Simbolo, 1) < 0) { return; }
            string Risultato = Simbolo == "[" ? RisolviQuadre_25(Valore) : RisolviEquazione_25(RisolviParentesi_25(Valore));
            if (Aggiorna && Risultato != "") { GridElenco[Colonna, Riga].Value = Risultato; }
        }

        public void AI_Scomponi(int Colonna, int Riga, string Simbolo, bool Aggiorna)
        {
            string Valore = GridElenco[Colonna, Riga].Value.ToString().Trim();
            if (Valore.Length < 2 || Valore.IndexOf(Simbolo, 1) < 0) { return; }
            string Risultato = AI_Risolutore(Valore);
            if (Aggiorna && Risultato != "") { GridElenco[Colonna, Riga].Value = Risultato; }
        }

        /// <summary>
        /// Risolve l'espressione che parentesi e quadre hanno lasciato (il marcatore @INT è tolto: lo applica poi
        /// SostituisciINT_32) e restituisce il numero.
        /// </summary>
        public string RCharExp_25(string teststr, string IdElemento)
        {
            string Valore = teststr.Trim().ToUpper().Replace("@INT", "");
            double D;
            if (Valore != "" && !double.TryParse(Valore, out D))
            {
                Valore = RisolviEquazione_25(RisolviParentesi_25(Valore));
            }
            return AI_RCharExp(Valore, IdElemento);
        }

        /// <summary>
        /// Riporta il risultato a numero semplice troncato a NDecExp decimali. Un testo che non è un numero (per
        /// esempio un parametro testuale in un campo numerico) è segnalato con l'entità e vale 0.
        /// </summary>
        public string AI_RCharExp(string teststr, string IdElemento)
        {
            string Valore = teststr.Trim();
            if (Valore == "") { return ""; }
            double D;
            if (double.TryParse(Valore, out D))
            {
                return Dichiarazioni_Globali.Tronca(D, Dichiarazioni_Globali.NDecExp).ToString("0.############");
            }
            if (!Dichiarazioni_Globali.TestMisurazione)
            {
                MessageBox.Show(this, "Computi in Cloud " + Kernel_Lingua.cl.Str(5000) + "\n\n" + Valore + "\n\n" + IdElemento + "\n\n" + Kernel_Lingua.cl.Str(5001), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return "0";
        }

        /// <summary>
        /// Sostituisce ogni @INT(espressione) (o @INT[...]) con la parte intera del suo valore; un @INT senza parentesi
        /// vale per il resto del campo. Punto indica il punto di chiamata nei messaggi d'errore.
        /// </summary>
        public string AI_SostituisciINT(string teststr, string Punto)
        {
            int Ix = teststr.ToUpper().IndexOf("@INT");
            while (Ix > -1)
            {
                string Dopo = teststr.Substring(Ix + 4).TrimStart();
                string Argomento = Dopo;
                string Resto = "";
                if (Dopo.StartsWith("(") || Dopo.StartsWith("["))
                {
                    int Livello = 0;
                    int k = 0;
                    for (; k < Dopo.Length; k++)
                    {
                        if (Dopo[k] == '(' || Dopo[k] == '[') { Livello++; }
                        if (Dopo[k] == ')' || Dopo[k] == ']') { Livello--; }
                        if (Livello == 0) { break; }
                    }
                    Argomento = Dopo.Substring(0, Math.Min(k + 1, Dopo.Length));
                    Resto = k + 1 < Dopo.Length ? Dopo.Substring(k + 1) : "";
                }
                string Valore = AI_Risolutore(Argomento);
                double D;
                if (!double.TryParse(Valore, out D))
                {
                    if (!Dichiarazioni_Globali.TestMisurazione)
                    {
                        MessageBox.Show(this, "@INT (" + Punto + ") " + Kernel_Lingua.cl.Str(5000) + "\n\n" + teststr + "\n\n" + Kernel_Lingua.cl.Str(5001), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return teststr.Substring(0, Ix) + "0" + Resto;
                }
                teststr = teststr.Substring(0, Ix) + Dichiarazioni_Globali.Tronca(D, 0).ToString() + Resto;
                Ix = teststr.ToUpper().IndexOf("@INT");
            }
            return teststr;
        }

        public string AI_Risolutore(string teststr)
        {
            string Valore = AI_RisolviQuadre(teststr);
            if (Valore != "") { Valore = AI_RisolviParentesi(Valore); }
            if (Valore != "") { Valore = AI_RisolviEquazione(Valore); }
            return Valore;
        }

        /// <summary>Le quadre raggruppano come le parentesi tonde.</summary>
        public string AI_RisolviQuadre(string teststr)
        {
            return teststr.Replace("[", "(").Replace("]", ")");
        }

        /// <summary>
        /// Toglie gli spazi e unisce i segni consecutivi ("--" diventa "+", "+-" diventa "-"); "" se le parentesi non
        /// sono bilanciate.
        /// </summary>
        public string AI_RisolviParentesi(string teststr)
        {
            string Valore = teststr.Replace(" ", "");
            int Livello = 0;
            foreach (char c in Valore)
            {
                if (c == '(') { Livello++; }
                if (c == ')') { Livello--; }
                if (Livello < 0) { break; }
            }
            if (Livello != 0)
            {
                if (!Dichiarazioni_Globali.TestMisurazione)
                {
                    MessageBox.Show(this, "Computi in Cloud " + Kernel_Lingua.cl.Str(5000) + "\n\n" + teststr + "\n\n" + Kernel_Lingua.cl.Str(5001), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return "";
            }
            string Precedente = "";
            while (Precedente != Valore)
            {
                Precedente = Valore;
                Valore = Valore.Replace("--", "+").Replace("+-", "-").Replace("-+", "-").Replace("++", "+");
            }
            return Valore;
        }

        /// <summary>
        /// Calcola l'espressione: parentesi, potenza (^), segno, * e / da sinistra a destra, poi + e -. Una divisione
        /// per zero vale 0, come in RisolviEquazione_25. Il risultato è troncato a NDecExp decimali; "" in caso d'errore.
        /// </summary>
        public string AI_RisolviEquazione(string teststr)
        {
            if (teststr.Trim() == "") { return ""; }
            try
            {
                int Posizione = 0;
                double Valore = AI_Somma(teststr, ref Posizione);
                if (Posizione < teststr.Length) { throw new FormatException(teststr.Substring(Posizione)); }
                return Dichiarazioni_Globali.Tronca(Valore, Dichiarazioni_Globali.NDecExp).ToString("0.############");
            }
            catch
            {
                if (!Dichiarazioni_Globali.TestMisurazione)
                {
                    MessageBox.Show(this, "Computi in Cloud " + Kernel_Lingua.cl.Str(5000) + "\n\n" + teststr + "\n\n" + Kernel_Lingua.cl.Str(5001), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return "";
            }
        }

        private double AI_Somma(string Espressione, ref int Posizione)
        {
            double Valore = AI_Prodotto(Espressione, ref Posizione);
            while (Posizione < Espressione.Length && (Espressione[Posizione] == '+' || Espressione[Posizione] == '-'))
            {
                char Operatore = Espressione[Posizione++];
                double Termine = AI_Prodotto(Espressione, ref Posizione);
                Valore = Operatore == '+' ? Valore + Termine : Valore - Termine;
            }
            return Valore;
        }

        private double AI_Prodotto(string Espressione, ref int Posizione)
        {
            double Valore = AI_Fattore(Espressione, ref Posizione);
            while (Posizione < Espressione.Length && (Espressione[Posizione] == '*' || Espressione[Posizione] == '/'))
            {
                char Operatore = Espressione[Posizione++];
                double Fattore = AI_Fattore(Espressione, ref Posizione);
                Valore = Operatore == '*' ? Valore * Fattore : (Fattore == 0 ? 0 : Valore / Fattore);
            }
            return Valore;
        }

        private double AI_Fattore(string Espressione, ref int Posizione)
        {
            if (Posizione < Espressione.Length && (Espressione[Posizione] == '+' || Espressione[Posizione] == '-'))
            {
                char Segno = Espressione[Posizione++];
                double Valore = AI_Fattore(Espressione, ref Posizione);
                return Segno == '-' ? -Valore : Valore;
            }
            double Base;
            if (Posizione < Espressione.Length && Espressione[Posizione] == '(')
            {
                Posizione++;
                Base = AI_Somma(Espressione, ref Posizione);
                if (Posizione >= Espressione.Length || Espressione[Posizione] != ')') { throw new FormatException(Espressione); }
                Posizione++;
            }
            else
            {
                int Inizio = Posizione;
                while (Posizione < Espressione.Length && (char.IsDigit(Espressione[Posizione]) || Espressione[Posizione] == ',' || Espressione[Posizione] == '.'))
                {
                    Posizione++;
                }
                // Le formule usano la virgola decimale (i punti sono già stati convertiti), accettato anche il punto
                Base = double.Parse(Espressione.Substring(Inizio, Posizione - Inizio).Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            if (Posizione < Espressione.Length && Espressione[Posizione] == '^')
            {
                Posizione++;
                Base = Math.Pow(Base, AI_Fattore(Espressione, ref Posizione));
            }
            return Base;
        }
    }
}
