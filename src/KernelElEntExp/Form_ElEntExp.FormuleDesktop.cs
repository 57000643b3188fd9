/*
 * Turns formula text into numbers. Scomponi_Formula_Desktop swaps $name$ tokens for values the
 * form already holds, and SostituisciINT_32 reduces an @INT wrapper to a whole number. To evaluate
 * text, RisolviQuadre_25 handles square brackets by recursion. It passes text without brackets
 * first to RisolviParentesi_25, which drops parentheses around lone numbers, and then to
 * RisolviEquazione_25, which does the arithmetic. The evaluators share ErroreEquazione_25 and read
 * the global TestMisurazione switch. That switch chooses between message boxes and a hidden,
 * closed form, and between "-1" and "" as the failure value.
 */
using System;
using System.Windows.Forms;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to true only when a multiplication fails in RisolviEquazione_25. It is cleared by
        /// RisolviQuadre_25 and by the parenthesis loop before each nested evaluation. It tells a
        /// failure marker "-1" apart from a real result of -1: "(0-1)" evaluates to -1 with the
        /// flag still false, so callers take it as a value.
        /// </summary>
        private bool ErroreEquazione_25 = false;

        /// <summary>
        /// Walks the formula from the front, copying plain characters and replacing each $name$
        /// token with a value the form holds. Numeric values go through ArrotondaSTR with NDecExp
        /// decimals, while text values such as FoNoVa are appended as they are. For "$Lung$*2" the
        /// result is the rounded FoLung followed by "*2". The two bool parameters play no part in
        /// the result.
        /// </summary>
        public string Scomponi_Formula_Desktop(string nome, bool Sopprimi_Spazi, bool Punteggiatura)
        {
            // Blank or all-space input returns "" here, before the try, so it never reaches the
            // warning at the end. A null nome throws at Trim.
            if (nome.Trim() == "") { return ""; }

            // nome is consumed as the loop runs. The warning and the once-only list both need the
            // untouched text, so it is kept here.
            string NomeFormulaOriginale = nome;

            int Mlng_comma;
            string Distinta;
            string stringResult = "";

            try
            {
                // Each pass handles either one plain character or one $...$ token and cuts it from
                // the front of nome.
                while (nome.Length > 0)
                {
                    // Positions given to VbMid here count from 1. The first character is tested,
                    // copied if it is not "$", and then cut off.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.VbMid(nome, 1, 1) != "$")
                    {
                        stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.VbMid(nome, 1, 1);
                        nome = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(nome, 2, -1);
                    }
                    else
                    {
                        // After the leading "$" is dropped, Mlng_comma is the position of the
                        // closing "$", and Distinta rebuilds the whole token with both marks. For
                        // "$Lung$*2", nome becomes "Lung$*2", Mlng_comma is 5, Distinta is
                        // "$Lung$", and the cut after the switch leaves "*2".
                        nome = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(nome, 2, -1);
                        Mlng_comma = KernelDichiarazioni.Dichiarazioni_Globali.VbInStr(1, nome, "$");
                        Distinta = "$" + KernelDichiarazioni.Dichiarazioni_Globali.VbMid(nome, 1, Mlng_comma);

                        // A "$$" token (nome starts with "$" again once the first one is dropped)
                        // appends nothing. For "$$p$Name$$", nome is "$p$Name$$", the cut below
                        // leaves "$", and the final cut empties it. If nome has no "$$" further
                        // on, Substring throws and the catch empties the whole result. The
                        // message's own example "$p$Name$$" ends this way: "$p$" adds nothing,
                        // "Name" is copied, and the trailing "$$" leaves nome as a single "$".
                        if (Distinta.StartsWith("$$"))
                        {
                            nome.Substring(3, nome.IndexOf("$$") - 3).Trim().Replace(",", ".");
                            nome = nome.Substring(nome.IndexOf("$$") + 1);
                        }
                        else
                        {
                            // Matching is exact and case-sensitive. A name not listed adds
                            // nothing, so the token vanishes from the result. Several names are
                            // aliases: $Lung$ and $Lunghezza$ read FoLung; $Vol$, $Volu$ and
                            // $Volume$ read FoVolu; $SogLung$ and $SogLungE$ read FoSLuE;
                            // $NomeVano$, $NomeBlk$ and $NProg$ all read FoNoVa.
                            switch (Distinta)
                            {
                                case "$IdEn$":
                                    stringResult = stringResult + FoIdEn;
                                    break;
                                case "$NTip$":
                                    stringResult = stringResult + FoNTip;
                                    break;
                                case "$NmMs$":
                                    stringResult = stringResult + FoNmMs;
                                    break;
                                case "$NtMs$":
                                    stringResult = stringResult + FoNtMs;
                                    break;
                                case "$Lung$":
                                    // Every numeric token uses the same shared NDecExp count, so
                                    // all substitutions in one formula are rounded alike.
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoLung).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Lunghezza$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoLung).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Larg$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoLarg).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Larghezza$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoLarg).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$H$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoAlte).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Altezza$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoAlte).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Sp$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((FoSpes).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Spessore$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((FoSpes).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Area$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoArea).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Arealorda$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoAreaLorda).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Vol$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoVolu).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Volu$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoVolu).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Volume$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoVolu).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Volumelordo$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoVoluLordo).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$AreaFor$":
                                    // $AreaFor$, $PrmFor$ and $AreaErone$ append FoArFo, FoPeFo
                                    // and FoArEr without ArrotondaSTR, so their text goes in
                                    // exactly as the field holds it.
                                    stringResult = stringResult + this.FoArFo;
                                    break;
                                case "$Prm$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoPeri).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$PrmFor$":
                                    stringResult = stringResult + this.FoPeFo;
                                    break;
                                case "$IdStileMuro$":
                                    // This token puts the literal words "Stile Muro " before
                                    // FoIdMu, so its output is text, not a number.
                                    stringResult = stringResult + "Stile Muro " + this.FoIdMu;
                                    break;
                                case "$SpesMuroIn$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSpMu).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Rg$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoRagg).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$Dm$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoDiam).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SogLung$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSLuE).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SogLarg$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSLaE).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SogSpes$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSSpE).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SogLungE$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSLuE).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SogLargE$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSLaE).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SogSpesE$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSSpE).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SogLungI$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSLuI).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SogLargI$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSLaI).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SogSpesI$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSSpI).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$HDav$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoAlDa).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$AreaErone$":
                                    stringResult = stringResult + this.FoArEr;
                                    break;
                                case "$NomeVano$":
                                    stringResult = stringResult + this.FoNoVa;
                                    break;
                                case "$NomeBlk$":
                                    stringResult = stringResult + this.FoNoVa;
                                    break;
                                case "$NomeFam$":
                                    stringResult = stringResult + this.FoNoSt;
                                    break;
                                case "$NMat$":
                                    stringResult = stringResult + this.FoMat;
                                    break;
                                case "$NomeFamMuro$":
                                    stringResult = stringResult + this.FoNSMu;
                                    break;
                                case "$NProg$":
                                    stringResult = stringResult + this.FoNoVa;
                                    break;
                                // $SpFi$, $SpMa$ and $SpSg$ read the same three fields as
                                // $SogLungE$, $SogLargE$ and $SogSpesE$, and $NAlz$ reads FoAlDa
                                // just as $HDav$ does.
                                case "$SpFi$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSLuE).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SpMa$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSLaE).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$SpSg$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoSSpE).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                                case "$NAlz$":
                                    stringResult = stringResult + KernelDichiarazioni.Dichiarazioni_Globali.ArrotondaSTR((this.FoAlDa).ToString(), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp);
                                    break;
                            }
                        }
                        // Cuts everything up to and including the closing "$" of the token just
                        // handled. In the "$$" branch Mlng_comma is 1, so this drops the one "$"
                        // left by the cut above.
                        nome = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(nome, Mlng_comma + 1, -1);
                    }
                }
            }
            catch
            {
                // Any exception, from Substring or from the helpers, empties the result. The check
                // below then reports the formula as unresolved.
                stringResult = "";
            }

            // The warning appears at most once per distinct formula text.
            // ElencoFormuleNonConvalidate holds each reported formula wrapped in "|" marks, and
            // the Contains test uses the same wrapping, so "A" does not match inside "|AB|". A
            // formula whose tokens all resolve to empty text also lands here, since only the
            // emptiness of the result is tested.
            if (stringResult == "" & NomeFormulaOriginale != "" && !ElencoFormuleNonConvalidate.Contains("|" + NomeFormulaOriginale + "|"))
            {
                // The text shown under the category label is nome as it stood when the loop
                // stopped, that is, the part of the formula not yet processed.
                MessageBox.Show("ATTENZIONE!\n\nLa seguente formula:\n\n" + NomeFormulaOriginale + "\n\nPotrebbe contenere una sintassi o una formattazione non contemplata e non risolvibile, per esempio:\n\n$p$Nome del parametro di istanza da cercare$$\n\nAnzichè:\n\n$$p$Nome del parametro di istanza da cercare$$\n\nCategoria in cui è presente questa configurazione:\n\n" + nome + "\n\nNOTA:\n\nIl computo proseguirà ugualmente ma il suo contenuto potrebbe essere parzialmente incompleto o avente un importo scorretto!\n\nUlteriori messaggi riferiti a entità in computazione anch'esse associate a questa formula saranno ignorati.\n\nSi consiglia di verificarne la configurazione!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ElencoFormuleNonConvalidate = ElencoFormuleNonConvalidate + "|" + NomeFormulaOriginale + "|";
            }
            return stringResult;
        }
        public string SostituisciINT_32(string teststr)
        {
            try
            {
                teststr = teststr.Trim();
                // The text is upper-cased before each removal, so "@int(" matches as well, and the
                // returned text is in capitals whether or not it parses.
                teststr = teststr.ToUpper().Replace("@INT(", "");
                teststr = teststr.ToUpper().Replace("@INT[", "");
                teststr = teststr.ToUpper().Replace("@INT (", "");
                teststr = teststr.ToUpper().Replace("@INT [", "");
                // The bare "@INT" is removed last. Removed first, it would leave the "(" or "[" of
                // the longer forms behind.
                teststr = teststr.ToUpper().Replace("@INT", "");
                // A ")" is looked for before a "]", so for "@INT[3)]" the first cut leaves "3" and
                // the second finds nothing.
                if (teststr.LastIndexOf(")") > -1)
                {
                    teststr = teststr.Substring(0, teststr.LastIndexOf(")"));
                }
                if (teststr.LastIndexOf("]") > -1)
                {
                    teststr = teststr.Substring(0, teststr.LastIndexOf("]"));
                }
                // Dots become commas so input written with either separator parses under the
                // NumberFormatInfo below, whose decimal separator is ",".
                teststr = teststr.Replace(".", ",");
                teststr = KernelDichiarazioni.Dichiarazioni_Globali.Tronca(Convert.ToDouble(teststr, new System.Globalization.NumberFormatInfo { NumberDecimalSeparator = "," }), 0).ToString();
            }
            catch
            {
            }
            // If conversion fails, the empty catch keeps the partly processed text. The caller
            // then gets the trimmed, upper-cased, unwrapped string (with "." already turned to ","
            // if that step was reached) instead of a number.
            return teststr;
        }

        /// <summary>
        /// Drops parentheses that wrap a lone number and merges its sign with the one before.
        /// Esponente is the current character, Esponente_V the previous one, and Esponente_W the
        /// unread rest. "2*(3)" gives "2*3" and "5-(-3)" gives "5+3". "(2+3)*4" comes back
        /// unchanged, because an operator inside stops the read and the group is written back.
        /// </summary>
        public string RisolviParentesi_25(string teststr)
        {
            string lstr_output = "";

            string Esponente_W = teststr;

            // Esponente starts as the first character and Esponente_W as the rest. Each pass below
            // writes the current character before the window moves on.
            string Esponente = rrd.VbLeft(Esponente_W, 1);
            Esponente_W = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Esponente_W, 2, -1);

            string Esponente_V = "";
            int N = 0;
            string Moltiplicazione;
            // teststr.Length + 1 allows one pass per character. The inner read can take several
            // characters at once, so the break at the bottom usually ends the walk first. A
            // one-character input returns that character; an empty one returns "".
            for (int Mint_Cont = 2; Mint_Cont <= teststr.Length + 1; Mint_Cont = Mint_Cont + 1)
            {
                if (Esponente_V == "(")
                {
                    // Only a "(" followed by a digit or "-" starts this handling. "(+" or "(x" are
                    // copied as they come.
                    if (Esponente == "-" || (Esponente.CompareTo("0") >= 0 & Esponente.CompareTo("9") <= 0))
                    {
                        // Takes the "(" just written back out of the output, since a lone number
                        // will not need it.
                        lstr_output = rrd.VbLeft(lstr_output, lstr_output.Length - 1);
                        Esponente_V = "";

                        // Reads until ")", the end of the text, or an operator after the first
                        // character. N becomes 1 on "+", "-", "*" or "/", marking the group as an
                        // expression. The first character is appended before any test, so a
                        // leading "-" does not set N.
                        while (Esponente != ")" && Esponente != "" && N == 0)
                        {
                            Esponente_V = Esponente_V + Esponente;
                            Esponente = rrd.VbLeft(Esponente_W, 1);
                            Esponente_W = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Esponente_W, 2, -1);
                            if (Esponente == "+" || Esponente == "-" || Esponente == "*" || Esponente == "/") { N = 1; }
                        }
                        // A lone number was read. Its closing ")" is still in Esponente and is
                        // never written, because the shift after this block moves it into
                        // Esponente_V.
                        if (N == 0)
                        {
                            Moltiplicazione = rrd.VbRight(lstr_output, 1);
                            // When the character before "(" equals the number's first character,
                            // two like signs meet and become "+". In "5-(-3)", the output "5-" and
                            // the number "-3" give "5+3".
                            if (Moltiplicazione == rrd.VbLeft(Esponente_V, 1))
                            {
                                lstr_output = rrd.VbLeft(lstr_output, lstr_output.Length - 1) + "+" + rrd.VbRight(Esponente_V, Esponente_V.Length - 1);
                            }
                            else
                            {
                                // Unlike signs become "-": in "5+(-3)", the output "5+" and the
                                // number "-3" give "5-3".
                                if ((Moltiplicazione == "+" || Moltiplicazione == "-") && (rrd.VbLeft(Esponente_V, 1) == "+" || rrd.VbLeft(Esponente_V, 1) == "-"))
                                {
                                    lstr_output = rrd.VbLeft(lstr_output, lstr_output.Length - 1) + "-" + rrd.VbRight(Esponente_V, Esponente_V.Length - 1);
                                }
                                else
                                {
                                    // In any other case the number follows the earlier text
                                    // without its brackets, as in "2*(3)" becoming "2*3".
                                    lstr_output = lstr_output + Esponente_V;
                                }
                            }
                        }
                        else
                        {
                            // An operator was met, so the "(", everything read so far and the
                            // operator now in Esponente are written back. The group stays in the
                            // text for RisolviEquazione_25.
                            lstr_output = lstr_output + "(" + Esponente_V + Esponente;
                        }
                        // Reset so the next "(" group is read. If N stayed at 1, the while loop
                        // would not run and every later group would be written back unchanged.
                        N = 0;
                    }
                    else
                    {
                        // "(" followed by something other than a digit or "-": the character is
                        // copied as it is.
                        lstr_output = lstr_output + Esponente;
                    }
                }
                else
                {
                    lstr_output = lstr_output + Esponente;
                }
                // Shifts the window by one character. Once both the current character and the rest
                // are empty, the walk stops.
                Esponente_V = Esponente;
                Esponente = rrd.VbLeft(Esponente_W, 1);
                Esponente_W = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Esponente_W, 2, -1);
                if (Esponente_W == "" & Esponente == "")
                {
                    break;
                }
            }
            return lstr_output;
        }

        /// <summary>
        /// Entry point for evaluating text. Square brackets are handled by recursion, and text
        /// without "[" goes through RisolviParentesi_25 and RisolviEquazione_25. Only the first "["
        /// group is replaced at each level. When one is found, the text around it is returned as it
        /// stands, with no arithmetic on it: "2*[3+[1+1]]" ends as "2*3+2" if 1+1 comes back as
        /// "2".
        /// </summary>
        public string RisolviQuadre_25(string teststr)
        {
            int Mint_Init, Mint_End, Mint_Cont;
            string Mstr_Prima, Mstr_Elab, arg_Val;

            string Mstr_q = teststr;

            Mint_Init = KernelDichiarazioni.Dichiarazioni_Globali.VbInStr(1, teststr, "[");
            if (Mint_Init > 0)
            {
                // Mint_End counts open brackets and starts at 1 for the "[" at Mint_Init. A "]"
                // lowers it, a "[" raises it, and the scan stops at 0, so nested pairs stay inside
                // arg_Val. For "2*[3+[1+1]]", arg_Val is "3+[1+1]".
                Mint_End = 1;
                arg_Val = "";
                Mstr_Prima = teststr;
                for (Mint_Cont = Mint_Init + 1; Mint_Cont <= teststr.Length; Mint_Cont = Mint_Cont + 1)
                {
                    Mstr_Elab = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(teststr, Mint_Cont, 1);
                    if (Mstr_Elab == "]") { Mint_End = Mint_End - 1; }
                    if (Mstr_Elab == "[") { Mint_End = Mint_End + 1; }
                    if (Mint_End <= 0) { break; }
                    arg_Val = arg_Val + Mstr_Elab;
                }
                // The inner text goes back through this same method, so deeper brackets are done
                // first and text with none reaches the evaluators.
                Mstr_Elab = RisolviQuadre_25(arg_Val);
                // Replaces the whole "[...]" group with the processed content. The result is the
                // text before "[", then that content, then whatever follows the matching "]",
                // whose position is Mint_Cont when the loop breaks.
                Mstr_q = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Mstr_Prima, 1, Mint_Init - 1) + Mstr_Elab + KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Mstr_Prima, Mint_Cont + 1, -1);
            }
            else
            {
                // ErroreEquazione_25 is cleared just before the evaluation, so a flag left by an
                // earlier formula cannot turn a real -1 into a failure.
                Mstr_q = RisolviParentesi_25(teststr);
                ErroreEquazione_25 = false;
                Mstr_q = RisolviEquazione_25(Mstr_q);
                // Failure is signalled as "-1" in interactive mode and "" when TestMisurazione is
                // set. A "-1" counts as a failure only when ErroreEquazione_25 was set.
                if ((Mstr_q == "-1" && ErroreEquazione_25) || Mstr_q == "")
                {
                    if (!KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione)
                    {
                        return "-1";
                    }
                    else
                    {
                        return "";
                    }
                }
            }

            // Text with a bracket group returns the spliced string. Text without one returns the
            // evaluated result, or the failure marker chosen above.
            return Mstr_q;
        }

        /// <summary>
        /// Evaluates an arithmetic string and returns the result as text cut by Tronca to NDecExp
        /// decimals. Innermost parentheses are evaluated first by recursion and spliced back in. A
        /// string without "(" is reduced in fixed passes: every "^", then every "*", then every
        /// "/", each time on the leftmost operator. The signed terms that remain are then added.
        /// </summary>
        public string RisolviEquazione_25(string Equaz)
        {
            // In TestMisurazione mode the form is hidden on every call, recursive ones included,
            // so no grid is shown during a test run.
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione) { this.Visible = false; }

            try
            {
                string val_ass, st_s, st_s1, ElabPot, st_esp, st_pot;
                int pos_s1, pos_s2;
                int Parentesi_Aperta = KernelDichiarazioni.Dichiarazioni_Globali.VbInStr(1, Equaz, "(");
                int unusedVar_pos_s;
                if (Parentesi_Aperta > 0)
                {
                    // Each pass resolves one innermost pair and then searches again from the start
                    // of the rewritten text. "((1+2)*3)" is done as "(1+2)" first, giving "(3*3)",
                    // and then that group.
                    for (; Parentesi_Aperta > 0; Parentesi_Aperta = KernelDichiarazioni.Dichiarazioni_Globali.VbInStr(1, Equaz, "("))
                    {
                        pos_s1 = Parentesi_Aperta;
                        pos_s2 = Parentesi_Aperta + 1;
                        // pos_s1 moves to each later "(" and the scan stops at the first ")", so
                        // the pair found has no brackets inside it.
                        for (unusedVar_pos_s = Parentesi_Aperta + 1; unusedVar_pos_s <= Equaz.Length; unusedVar_pos_s = unusedVar_pos_s + 1)
                        {
                            st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, unusedVar_pos_s, 1);
                            if (st_s1 == "(") { pos_s1 = unusedVar_pos_s; }
                            if (st_s1 == ")")
                            {
                                pos_s2 = unusedVar_pos_s; break;
                            }
                        }

                        // The text strictly between the pair, without the brackets themselves.
                        string val_ElaborTemp = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s1 + 1, pos_s2 - pos_s1 - 1);
                        // Cleared before the nested call, so only a multiplication that fails
                        // inside this group counts as a failure here.
                        ErroreEquazione_25 = false;
                        ElabPot = RisolviEquazione_25(val_ElaborTemp);
                        if (ElabPot == "-1" && ErroreEquazione_25)
                        {
                            if (!KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione)
                            {
                                this.Visible = true;
                                this.Refresh();
                                TopMost = true;
                                GridElenco.Refresh();
                                // The dialog lists columns 1 to 16 of the row that is current in
                                // GridElenco. If there is no current row, CurrentRow is null, and
                                // the exception goes to the catch at the end, which shows the
                                // generic message and returns "".
                                int Irow = GridElenco.CurrentRow.Index;

                                MessageBox.Show(this, "Dettaglio dell'errore:" +
                                    "\n\nNome Formula (se disponibile include anche l'ID oggetto Revit):" +
                                    "\n\t" + GridElenco[1, Irow].Value.ToString() +
                                    "\n\nTag BIM  (se disponibile include anche l'ID oggetto Revit):" +
                                    "\n\t" + GridElenco[2, Irow].Value.ToString() +
                                    "\n\nTariffa o Articolo:" +
                                    "\n\t" + GridElenco[3, Irow].Value.ToString() +
                                    "\n\nDescrizione EP:" +
                                    "\n\t" + GridElenco[4, Irow].Value.ToString() +
                                    "\n\nUM" +
                                    "\n\t" + GridElenco[5, Irow].Value.ToString() +
                                    "\n\nPrezzo:" +
                                    "\n\t" + GridElenco[6, Irow].Value.ToString() +
                                    "\n\nDescrizione della misurazione:" +
                                    "\n\t" + GridElenco[7, Irow].Value.ToString() +
                                    "\n\nValore:" +
                                    "\n\t" + GridElenco[8, Irow].Value.ToString() +
                                    "\n\nParti uguali:" +
                                    "\n\t" + GridElenco[9, Irow].Value.ToString() +
                                    "\n\nValore:" +
                                    "\n\t" + GridElenco[10, Irow].Value.ToString() +
                                    "\n\nLunghezza:" +
                                    "\n\t" + GridElenco[11, Irow].Value.ToString() +
                                    "\n\nValore:" +
                                    "\n\t" + GridElenco[12, Irow].Value.ToString() +
                                    "\n\nLarghezza:" +
                                    "\n\t" + GridElenco[13, Irow].Value.ToString() +
                                    "\n\nValore:" +
                                    "\n\t" + GridElenco[14, Irow].Value.ToString() +
                                    "\n\nH/Peso:" +
                                    "\n\t" + GridElenco[15, Irow].Value.ToString() +
                                    "\n\nValore:" +
                                    "\n\t" + GridElenco[16, Irow].Value.ToString(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // In test mode no dialog appears; the form is hidden and closed,
                                // and "" is returned below.
                                this.Visible = false;
                                this.Close();
                            }
                            if (!KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione)
                            {
                                return "-1";
                            }
                            else
                            {
                                return "";
                            }
                        }
                        // Esegui le somme o la sottrazione tra parentesi.
                        if (rrd.VbLeft(ElabPot, 1) == "-" || rrd.VbLeft(ElabPot, 1) == "+")
                        {
                            // This checks for a group value that begins with a sign right after a
                            // "+" or "-". The two signs are merged, and the prefix is cut one
                            // character shorter so the outer sign disappears. "5-(2-7)" has an
                            // inner value of -5 and becomes "5+5".
                            if (rrd.VbRight(KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, 1, pos_s1 - 1), 1) == "-" || rrd.VbRight(KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, 1, pos_s1 - 1), 1) == "+")
                            {
                                if ((rrd.VbLeft(ElabPot, 1) == "-" && rrd.VbRight(KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, 1, pos_s1 - 1), 1) == "-") || (rrd.VbLeft(ElabPot, 1) == "+" && rrd.VbRight(KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, 1, pos_s1 - 1), 1) == "+"))
                                {
                                    Equaz = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, 1, pos_s1 - 2) + "+" + KernelDichiarazioni.Dichiarazioni_Globali.VbMid(ElabPot, 2, -1) + KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2 + 1, -1);
                                    // continue skips the plain replacement below and goes straight
                                    // to the next search for "(".
                                    continue;
                                }
                                else
                                {
                                    Equaz = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, 1, pos_s1 - 2) + "-" + KernelDichiarazioni.Dichiarazioni_Globali.VbMid(ElabPot, 2, -1) + KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2 + 1, -1);
                                    continue;
                                }
                            }
                        }
                        // ELSE default
                        Equaz = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, 1, pos_s1 - 1) + ElabPot + KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2 + 1, -1);
                        val_ass = Equaz;
                    }
                    // Once no "(" is left, the flattened text is evaluated by another call, which
                    // takes the branch without parentheses.
                    val_ass = RisolviEquazione_25(Equaz);
                }
                else
                {
                    // Powers come first, always taking the leftmost "^", until none is left.
                    Parentesi_Aperta = KernelDichiarazioni.Dichiarazioni_Globali.VbInStr(1, Equaz, "^");
                    for (; Parentesi_Aperta > 0; Parentesi_Aperta = KernelDichiarazioni.Dichiarazioni_Globali.VbInStr(1, Equaz, "^"))
                    {
                        st_esp = "";
                        // The scan runs left from "^" to the nearest operator to collect the base.
                        // A "+" or "-" found there stays in the prefix and the power is taken on
                        // the unsigned base, so "2-3^2" evaluates 3^2 = 9 and gives 2-9 = -7.
                        pos_s1 = Parentesi_Aperta - 1;
                        st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s1, 1);
                        while (pos_s1 > 0 && st_s1 != "+" && st_s1 != "-" && st_s1 != "*" && st_s1 != "/")
                        {
                            st_esp = st_s1 + st_esp;
                            pos_s1 = pos_s1 - 1;
                            if (pos_s1 > 0)
                            {
                                st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s1, 1);
                            }
                            else
                            {
                                st_s1 = "";
                            }
                        }

                        if (st_s1 == "+" || st_s1 == "-")
                        {
                            st_esp = st_s1 + st_esp;
                        }
                        // The exponent runs right up to the next "+", "-", "*" or "/", or to the
                        // end. It cannot start with a sign, so "2^-1" reads an empty exponent. A
                        // second "^" does not stop the read, so "2^3^2" reads "3^2". Both fail to
                        // convert and end in the catch at the bottom, which returns "".
                        st_pot = "";
                        pos_s2 = Parentesi_Aperta + 1;
                        st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2, 1);
                        while (pos_s2 <= Equaz.Length && st_s1 != "+" && st_s1 != "-" && st_s1 != "*" && st_s1 != "/" && st_s1 != "")
                        {
                            st_pot = st_pot + st_s1;
                            pos_s2 = pos_s2 + 1;
                            if (pos_s2 <= Equaz.Length)
                            {
                                st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2, 1);
                            }
                            else
                            {
                                st_s1 = "";
                            }
                        }

                        // Math.Pow of the unsigned base and the exponent, both read as doubles,
                        // then cut by Tronca to NDecExp decimals.
                        ElabPot = KernelDichiarazioni.Dichiarazioni_Globali.Tronca(Math.Pow(Convert.ToDouble(st_esp.TrimStart('+', '-')), Convert.ToDouble(st_pot)), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString();
                        st_esp = "";
                        st_pot = "";
                        // pos_s1 stops on the sign character. Here the sign is kept in the prefix
                        // and not applied to the base, because this pass does not step back by
                        // one as the "*" and "/" passes do.
                        if (pos_s1 > 0)
                        {
                            st_esp = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, 1, pos_s1);
                        }
                        // pos_s2 is the first character after the operand on the right. When that
                        // operand runs to the end of the text, pos_s2 lies past it and no suffix
                        // is kept.
                        if (pos_s2 < Equaz.Length)
                        {
                            st_pot = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2, -1);
                        }
                        Equaz = st_esp + ElabPot + st_pot;
                    }
                    // Multiplications run next, leftmost first. The left operand is read back to
                    // the nearest "+", "-" or "/". Every earlier "*" has already been replaced, so
                    // none lies to its left.
                    Parentesi_Aperta = KernelDichiarazioni.Dichiarazioni_Globali.VbInStr(1, Equaz, "*");
                    for (; Parentesi_Aperta > 0; Parentesi_Aperta = KernelDichiarazioni.Dichiarazioni_Globali.VbInStr(1, Equaz, "*"))
                    {
                        st_esp = "";
                        pos_s1 = Parentesi_Aperta - 1;
                        st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s1, 1);
                        while (pos_s1 > 0 && (st_s1 != "+" && (st_s1 != "-" && st_s1 != "/")))
                        {
                            st_esp = st_s1 + st_esp;
                            pos_s1 = pos_s1 - 1;
                            if (pos_s1 > 0)
                            {
                                st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s1, 1);
                            }
                            else
                            {
                                st_s1 = "";
                            }
                        }

                        // A sign before the left operand goes into st_esp, so the product carries
                        // it. In "2+3*4", st_esp is "+3".
                        if (st_s1 == "+" || st_s1 == "-")
                        {
                            st_esp = st_s1 + st_esp;
                        }
                        st_pot = "";
                        pos_s2 = Parentesi_Aperta + 1;
                        st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2, 1);
                        // The right operand may start with a sign, so "2*-3" reads "-3". After
                        // that it stops at "+", "-", "/" or a further "*", and at the end of the text.
                        while (pos_s2 <= Equaz.Length && st_s1 != "+" && st_s1 != "-" && st_s1 != "/" && st_s1 != "*" && st_s1 != "" || (st_s1 == "-" && st_pot == "") || (st_s1 == "+" && st_pot == ""))
                        {
                            st_pot = st_pot + st_s1;
                            pos_s2 = pos_s2 + 1;
                            if (pos_s2 <= Equaz.Length)
                            {
                                st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2, 1);
                            }
                            else
                            {
                                st_s1 = "";
                            }
                        }

                        ElabPot = "";
                        // This inner try catches a conversion failure on either operand. It sets
                        // ErroreEquazione_25 and shows both operands, so callers see "-1" in
                        // interactive mode as a marked failure.
                        try
                        {
                            ElabPot = KernelDichiarazioni.Dichiarazioni_Globali.Tronca(Convert.ToDouble(st_esp) * Convert.ToDouble(st_pot), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString();
                        }
                        catch
                        {
                            ErroreEquazione_25 = true;
                            if (!KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione)
                            {
                                MessageBox.Show(this, Kernel_Lingua.cl.Str(345) + System.Environment.NewLine + System.Environment.NewLine + st_esp + " * " + st_pot + "\n\nVal: " + Equaz + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(346) + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(347), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                this.Visible = false;
                                this.Close();
                            }
                            if (!KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione)
                            {
                                return "-1";
                            }
                            else
                            {
                                return "";
                            }
                        }
                        // This step back drops the sign character before the left operand from the
                        // prefix, since the sign is already part of st_esp and is carried into
                        // ElabPot. A "/" before the left operand stays, so "8/2*2" becomes "8/+4".
                        if (rrd.VbLeft(st_esp, 1) == "+" || rrd.VbLeft(st_esp, 1) == "-") { pos_s1 = pos_s1 - 1; }
                        // A non-negative product gets an explicit "+" so it still splits as its
                        // own term when glued after a number. "2+3*4" becomes "2" + "+12" =
                        // "2+12".
                        if (ElabPot.Substring(0, 1) != "-")
                        {
                            ElabPot = "+" + ElabPot;
                        }
                        st_esp = "";
                        st_pot = "";
                        if (pos_s1 > 0)
                        {
                            st_esp = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, 1, pos_s1);
                        }
                        if (pos_s2 < Equaz.Length)
                        {
                            st_pot = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2, -1);
                        }
                        Equaz = st_esp + ElabPot + st_pot;
                    }
                    // Divisions run last of the three, leftmost first. The left operand is read
                    // back to the nearest "+" or "-" only, since no "*" is left and no "/" lies
                    // further left.
                    Parentesi_Aperta = KernelDichiarazioni.Dichiarazioni_Globali.VbInStr(1, Equaz, "/");
                    for (; Parentesi_Aperta > 0; Parentesi_Aperta = KernelDichiarazioni.Dichiarazioni_Globali.VbInStr(1, Equaz, "/"))
                    {
                        st_esp = "";
                        pos_s1 = Parentesi_Aperta - 1;
                        st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s1, 1);
                        while (pos_s1 > 0 && (st_s1 != "+" && st_s1 != "-"))
                        {
                            st_esp = st_s1 + st_esp;
                            pos_s1 = pos_s1 - 1;
                            if (pos_s1 > 0)
                            {
                                st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s1, 1);
                            }
                            else
                            {
                                st_s1 = "";
                            }
                        }

                        if (st_s1 == "+" || st_s1 == "-")
                        {
                            st_esp = st_s1 + st_esp;
                        }
                        st_pot = "";
                        pos_s2 = Parentesi_Aperta + 1;
                        st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2, 1);
                        // The divisor may start with a sign, so "6/-2" reads "-2". After that it
                        // ends at "+", "-" or a further "/", so "8/2/2" is done left to right.
                        while (pos_s2 <= Equaz.Length && st_s1 != "+" && st_s1 != "-" && st_s1 != "/" && st_s1 != "" || (st_s1 == "-" && st_pot == "") || (st_s1 == "+" && st_pot == ""))
                        {
                            st_pot = st_pot + st_s1;
                            pos_s2 = pos_s2 + 1;
                            if (pos_s2 <= Equaz.Length)
                            {
                                st_s1 = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2, 1);
                            }
                            else
                            {
                                st_s1 = "";
                            }
                        }

                        // A zero divisor raises no error; the quotient becomes Tronca(0, NDecExp),
                        // so "6/0" gives 0. A divisor that cannot be converted throws here,
                        // outside any inner try, and ends in the final catch.
                        if (Convert.ToDouble(st_pot) != 0)
                        {
                            ElabPot = KernelDichiarazioni.Dichiarazioni_Globali.Tronca(Convert.ToDouble(st_esp) / Convert.ToDouble(st_pot), KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString();
                        }
                        else
                        {
                            ElabPot = KernelDichiarazioni.Dichiarazioni_Globali.Tronca(0, KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString();
                        }
                        // Unlike the "*" pass, this step back is unconditional. With a sign, it
                        // drops that sign from the prefix, since st_esp already holds it. With
                        // none, pos_s1 goes from 0 to -1 and the prefix is empty. "10-6/2" gives
                        // st_esp "-6", quotient -3, and then "10-3".
                        pos_s1 = pos_s1 - 1;
                        if (ElabPot.Substring(0, 1) != "-")
                        {
                            ElabPot = "+" + ElabPot;
                        }
                        st_esp = "";
                        st_pot = "";
                        if (pos_s1 > 0)
                        {
                            st_esp = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, 1, pos_s1);
                        }
                        if (pos_s2 < Equaz.Length)
                        {
                            st_pot = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, pos_s2, -1);
                        }
                        Equaz = st_esp + ElabPot + st_pot;
                    }
                    // Splits what remains into signed terms and adds them. Tot starts at 0, so a
                    // text holding only signs and no terms adds to nothing.
                    val_ass = "";
                    double Tot = 0;
                    for (Parentesi_Aperta = 1; Parentesi_Aperta <= Equaz.Length; Parentesi_Aperta = Parentesi_Aperta + 1)
                    {
                        st_s = KernelDichiarazioni.Dichiarazioni_Globali.VbMid(Equaz, Parentesi_Aperta, 1);
                        // A "+" or "-" ends the current term only when that term is not empty, so
                        // a leading sign stays with the first term. On a split, the index steps
                        // back so the sign starts the next term: "10-3" adds 10 and then -3, for
                        // 7.
                        if ((st_s != "+" && st_s != "-") || val_ass == "")
                        {
                            val_ass = val_ass + st_s;
                        }
                        else
                        {
                            Tot = Tot + Convert.ToDouble(val_ass);
                            val_ass = "";
                            Parentesi_Aperta--;
                        }
                    }
                    if (val_ass != "")
                    {
                        Double xxx = 0;
                        Double.TryParse(val_ass, out xxx);
                        Tot += xxx;
                    }
                    // The total is cut by Tronca to NDecExp decimals, as every intermediate result
                    // was.
                    val_ass = KernelDichiarazioni.Dichiarazioni_Globali.Tronca(Tot, KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString();
                }
                return val_ass;
            }
            catch
            {
                // Any other exception ends here, whether from a conversion in the "^", "/" or sum
                // passes or from the grid read. It returns "" in both modes, which
                // RisolviQuadre_25 treats as a failure whatever the flag says. In test mode the
                // form is hidden and closed instead of showing the message.
                if (!KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione)
                {
                    MessageBox.Show(this, "Computi in Cloud " + Kernel_Lingua.cl.Str(5000) + "\n\n" + Equaz + "\n\n" + Kernel_Lingua.cl.Str(5001), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.Visible = false;
                    this.Close();
                }
                return "";
            }
        }
    }
}
