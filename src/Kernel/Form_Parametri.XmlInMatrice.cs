/*
 * Fills the five entries of the global TblIc table from the global XmlIC text, one entry per group
 * from G1 to G5, and reports whether the text was read. Each group holds six criterion sections,
 * C1 to C6. Each section gives an enabled flag, a parameter name (Np) and one or more values.
 * XmlIC must be set before the call, and TblIc is written in place.
 */
using System;
using System.Windows.Forms;
using KernelDichiarazioni;

namespace Kernel
{
    public partial class Form_Parametri : System.Windows.Forms.Form
    {
        #region Funzioni X XML
        /// <summary>
        /// Returns true after all five groups are copied into TblIc. Returns false, leaving TblIc
        /// unchanged, when XmlIC is empty or does not start with "&lt;G1&gt;".
        /// </summary>
        private Boolean Xml_To_Matrice()
        {
            Boolean Ritorno = false;

            // The empty check comes first so that the && short-circuits and Substring(0, 4) is
            // never called on an empty string.
            if (Dichiarazioni_Globali.XmlIC != "" && Dichiarazioni_Globali.XmlIC.Substring(0, 4) == "<G1>")
            {
                // G1-G2-G3-G4-G5
                for (int xg = 0; xg < 5; xg++)
                {
                    // Each loop index maps to the group tag one higher, so xg = 2 reads "G3" into
                    // TblIc[2].
                    string Xmlg = "";
                    if (xg == 0)
                        Xmlg = Dichiarazioni_Globali.TrovaInXml("G1", Dichiarazioni_Globali.XmlIC); // prendo tutto da <G1> fino a <G1\>
                    else if (xg == 1)
                        Xmlg = Dichiarazioni_Globali.TrovaInXml("G2", Dichiarazioni_Globali.XmlIC);
                    else if (xg == 2)
                        Xmlg = Dichiarazioni_Globali.TrovaInXml("G3", Dichiarazioni_Globali.XmlIC);
                    else if (xg == 3)
                        Xmlg = Dichiarazioni_Globali.TrovaInXml("G4", Dichiarazioni_Globali.XmlIC);
                    else if (xg == 4)
                        Xmlg = Dichiarazioni_Globali.TrovaInXml("G5", Dichiarazioni_Globali.XmlIC);

                    // G1 <C1>
                    // Criterio Min/Max
                    if (Dichiarazioni_Globali.TrovaInXml("C1", Xmlg).ToLower() == "true")
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterioMinMax = true;
                    else
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterioMinMax = false;
                    // At this point the group text still starts with C1, so Np, VpMin and VpMax
                    // are looked up ahead of the later sections that reuse the Np tag.
                    Dichiarazioni_Globali.TblIc[xg].Lbl_Nome_Parametro_Numerico = Dichiarazioni_Globali.TrovaInXml("Np", Xmlg);
                    Dichiarazioni_Globali.TblIc[xg].Txt_Nome_Parametro_Numerico_Min = Dichiarazioni_Globali.TrovaInXml("VpMin", Xmlg);
                    Dichiarazioni_Globali.TblIc[xg].Txt_Nome_Parametro_Numerico_Max = Dichiarazioni_Globali.TrovaInXml("VpMax", Xmlg);

                    // <C2>
                    // Criterio Alfanumerico
                    Xmlg = Xmlg.Substring(Xmlg.IndexOf("<C2>"));
                    // Cutting the text to start at "<C2>" drops C1, so Np and Vp are read from
                    // text where C1's copy no longer comes first. The same cut is repeated for
                    // each later section. The sections must therefore appear in order C1 to C6,
                    // because each cut searches only what the previous cut left. A missing tag
                    // gives IndexOf -1, and Substring then throws.
                    if (Dichiarazioni_Globali.TrovaInXml("C2", Xmlg).ToLower() == "true")
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterioAlfaNumerico = true;
                    else
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterioAlfaNumerico = false;
                    Dichiarazioni_Globali.TblIc[xg].Lbl_Nome_Parametro_Alfanumerico = Dichiarazioni_Globali.TrovaInXml("Np", Xmlg);
                    Dichiarazioni_Globali.TblIc[xg].Txt_Nome_Parametro_Alfanumerico = Dichiarazioni_Globali.TrovaInXml("Vp", Xmlg);
                    // Uguale and Diverso are read independently, and each becomes true only for
                    // "true" in any letter case.
                    if (Dichiarazioni_Globali.TrovaInXml("Uguale", Xmlg).ToLower() == "true")
                        Dichiarazioni_Globali.TblIc[xg].Rb_Nome_Parametro_Alfanumerico_Uguale = true;
                    else
                        Dichiarazioni_Globali.TblIc[xg].Rb_Nome_Parametro_Alfanumerico_Uguale = false;
                    if (Dichiarazioni_Globali.TrovaInXml("Diverso", Xmlg).ToLower() == "true")
                        Dichiarazioni_Globali.TblIc[xg].Rb_Nome_Parametro_Alfanumerico_Diverso = true;
                    else
                        Dichiarazioni_Globali.TblIc[xg].Rb_Nome_Parametro_Alfanumerico_Diverso = false;

                    // <C3> Criterio Minore
                    Xmlg = Xmlg.Substring(Xmlg.IndexOf("<C3>"));
                    // Only from this section onward do Np and Vp come from C3, since the text now
                    // begins at "<C3>".
                    if (Dichiarazioni_Globali.TrovaInXml("C3", Xmlg).ToLower() == "true")
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterioMinore = true;
                    else
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterioMinore = false;
                    Dichiarazioni_Globali.TblIc[xg].Lbl_Nome_Parametro_Minore = Dichiarazioni_Globali.TrovaInXml("Np", Xmlg);
                    Dichiarazioni_Globali.TblIc[xg].Txt_Nome_Parametro_Minore = Dichiarazioni_Globali.TrovaInXml("Vp", Xmlg);

                    // <C4> Criterio Maggiore
                    Xmlg = Xmlg.Substring(Xmlg.IndexOf("<C4>"));
                    // C4 is searched only in text already cut to C3, so C4 must come after C3.
                    if (Dichiarazioni_Globali.TrovaInXml("C4", Xmlg).ToLower() == "true")
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterioMaggiore = true;
                    else
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterioMaggiore = false;
                    Dichiarazioni_Globali.TblIc[xg].Lbl_Nome_Parametro_Maggiore = Dichiarazioni_Globali.TrovaInXml("Np", Xmlg);
                    Dichiarazioni_Globali.TblIc[xg].Txt_Nome_Parametro_Maggiore = Dichiarazioni_Globali.TrovaInXml("Vp", Xmlg);

                    // <C5> Criterio Contiene
                    Xmlg = Xmlg.Substring(Xmlg.IndexOf("<C5>"));
                    // As with the other flags, an empty or absent value gives false.
                    if (Dichiarazioni_Globali.TrovaInXml("C5", Xmlg).ToLower() == "true")
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterioContiene = true;
                    else
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterioContiene = false;
                    Dichiarazioni_Globali.TblIc[xg].Lbl_Nome_Parametro_Contiene = Dichiarazioni_Globali.TrovaInXml("Np", Xmlg);
                    Dichiarazioni_Globali.TblIc[xg].Txt_Nome_Parametro_Contiene = Dichiarazioni_Globali.TrovaInXml("Vp", Xmlg);

                    // <C6> Criterio Non Contiene
                    Xmlg = Xmlg.Substring(Xmlg.IndexOf("<C6>"));
                    // The C6 cut is the last one, and the text is rebuilt for the next group from
                    // XmlIC.
                    if (Dichiarazioni_Globali.TrovaInXml("C6", Xmlg).ToLower() == "true")
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterio_Non_Contiene = true;
                    else
                        Dichiarazioni_Globali.TblIc[xg].ChkCriterio_Non_Contiene = false;
                    Dichiarazioni_Globali.TblIc[xg].Lbl_Nome_Parametro_Non_Contiene = Dichiarazioni_Globali.TrovaInXml("Np", Xmlg);
                    Dichiarazioni_Globali.TblIc[xg].Txt_Nome_Parametro_Non_Contiene = Dichiarazioni_Globali.TrovaInXml("Vp", Xmlg);
                }
                // Reached only after every group parsed without an exception, so true means all
                // five TblIc entries were rewritten.
                Ritorno = true;
            }
            return Ritorno;
        }
        #endregion
    }
}
