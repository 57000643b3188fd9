/*
 * Reads measurements from the parameters of Revit elements into form fields, converts them from
 * the feet-based values Revit stores to metric units, rewrites formula text that uses @SUM and
 * @SQRT markers, and finds the name of the level an element sits on. The CarVar methods share one
 * pattern: they walk an element's parameter set, match parameter names against fixed Italian,
 * French, English, Spanish and German spellings, and overwrite fields such as FoArea, FoVolu,
 * FoLung, FoAlte, FoSpes and FoPeri. When reading fails, they add the element id to
 * ElencoEntitaNonComputate and increment ErrNuCarVar. RisolviFor and SostituisciSQRT rewrite
 * formulas by matching parentheses by depth. Leggi_Livello resolves a level name through several
 * fallbacks chosen by the element's runtime type.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using KernelDichiarazioni;
using KernelMain;
using Microsoft.VisualBasic.CompilerServices;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads area, volume, length, height and thickness for layered elements, then derives the
        /// thickness from volume and area. A field whose parameter is not found keeps whatever
        /// value it held before the call, because nothing here resets it.
        /// </summary>
        public void CarVarStratigrafia(Autodesk.Revit.DB.Element Elem)
        {
            try
            {
                ParameterSet parSet = Elem.Parameters;

                // With an empty parameter set the loop is skipped and every field, including
                // FoSpes, stays as it was.
                if (!parSet.IsEmpty)
                {
                    ParameterSetIterator psIt;
                    Autodesk.Revit.DB.Parameter param;
                    string sDefinitionName;

                    // The iterator visits each parameter once. If two parameters share a matching
                    // name, the one visited last decides the field's value.
                    psIt = parSet.ForwardIterator();

                    while (psIt.MoveNext())
                    {
                        param = (Autodesk.Revit.DB.Parameter)psIt.Current;
                        sDefinitionName = param.Definition.Name;

                        // Names are compared exactly and with case, so a spelling or case that
                        // differs from this list is ignored.
                        if (sDefinitionName == "Area" || sDefinitionName == "Surface" || sDefinitionName == "Área" || sDefinitionName == "Fläche")
                        {
                            // Revit stores area in square feet, so the value is multiplied by
                            // 0.3048 twice. For example, 100 ft² becomes 100 × 0.09290304 =
                            // 9.290304 m².
                            FoArea = Conversions.ToDouble(param.AsDouble() * 0.3048 * 0.3048);
                        }

                        if (sDefinitionName == "Volume" || sDefinitionName == "Volumen")
                        {
                            // Volume is converted from cubic feet with 0.3048 cubed. For example,
                            // 10 ft³ becomes about 0.2832 m³.
                            FoVolu = Conversions.ToDouble(param.AsDouble() * 0.3048 * 0.3048 * 0.3048);
                        }

                        if (sDefinitionName == "Lunghezza" || sDefinitionName == "Longueur" || sDefinitionName == "Length" || sDefinitionName == "Longitud" || sDefinitionName == "Länge")
                        {
                            // Lengths are converted from feet to metres. For example, 10 ft
                            // becomes 3.048 m.
                            FoLung = Conversions.ToDouble(param.AsDouble() * 0.3048);
                        }

                        if (sDefinitionName == "Altezza" || sDefinitionName == "Hauteur" || sDefinitionName == "Altura" || sDefinitionName == "Height" || sDefinitionName == "Höhe")
                        {
                            FoAlte = Conversions.ToDouble(param.AsDouble() * 0.3048);
                        }

                        if (sDefinitionName == "Spessore" || sDefinitionName == "Epaisseur" || sDefinitionName == "Thickness" || sDefinitionName == "Grosor" || sDefinitionName == "Dicke")
                        {
                            FoSpes = Conversions.ToDouble(param.AsDouble() * 0.3048);
                        }
                    }

                    // Runs after the loop so that both values are final. It then replaces any
                    // thickness read from a parameter. For example, a volume of 6 m³ over an area
                    // of 20 m² gives FoSpes = 0.3 m. A zero area skips this step, which avoids
                    // dividing by zero.
                    if (FoArea != 0.0)
                    {
                        FoSpes = FoVolu / FoArea;
                    }
                }
            }
            catch
            {
                // A failure on any parameter stops reading for this element. Its id is put at the
                // front of the semicolon-separated list, so the most recent failure appears first.
                // Fields set before the failure keep their new values.
                ElencoEntitaNonComputate = ((object)Elem.Id).ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
        }

        /// <summary>
        /// Reads area, volume and perimeter for platform-like elements, using the same name
        /// matching, unit conversion and failure handling as CarVarStratigrafia, but derives
        /// nothing from them.
        /// </summary>
        public void CarVarPiattaforme(Autodesk.Revit.DB.Element Elem)
        {
            try
            {
                ParameterSet parSet = Elem.Parameters;

                if (!parSet.IsEmpty)
                {
                    ParameterSetIterator psIt;
                    Autodesk.Revit.DB.Parameter param;
                    string sDefinitionName;

                    psIt = parSet.ForwardIterator();

                    while (psIt.MoveNext())
                    {
                        param = (Autodesk.Revit.DB.Parameter)psIt.Current;
                        sDefinitionName = param.Definition.Name;

                        if (sDefinitionName == "Area" || sDefinitionName == "Surface" || sDefinitionName == "Área" || sDefinitionName == "Fläche")
                        {
                            FoArea = Conversions.ToDouble(param.AsDouble() * 0.3048 * 0.3048);
                        }

                        if (sDefinitionName == "Volume" || sDefinitionName == "Volumen")
                        {
                            FoVolu = Conversions.ToDouble(param.AsDouble() * 0.3048 * 0.3048 * 0.3048);
                        }

                        // The perimeter is a length, so one factor of 0.3048 converts it from feet
                        // to metres.
                        if (sDefinitionName == "Perimetro" || sDefinitionName == "Périmètre" || sDefinitionName == "Perímetro" || sDefinitionName == "Perimeter" || sDefinitionName == "Umfang")
                        {
                            FoPeri = Conversions.ToDouble(param.AsDouble() * 0.3048);
                        }
                    }
                }
            }
            catch
            {
                ElencoEntitaNonComputate = ((object)Elem.Id).ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
        }

        /// <summary>
        /// Reads only area and perimeter. Volume, length and the other fields are left untouched.
        /// </summary>
        public void CarVarAree(Autodesk.Revit.DB.Element Elem)
        {
            try
            {
                ParameterSet parSet = Elem.Parameters;

                if (!parSet.IsEmpty)
                {
                    ParameterSetIterator psIt;
                    Autodesk.Revit.DB.Parameter param;
                    string sDefinitionName;

                    psIt = parSet.ForwardIterator();

                    while (psIt.MoveNext())
                    {
                        param = (Autodesk.Revit.DB.Parameter)psIt.Current;
                        sDefinitionName = param.Definition.Name;

                        if (sDefinitionName == "Area" || sDefinitionName == "Surface" || sDefinitionName == "Área" || sDefinitionName == "Fläche")
                        {
                            FoArea = Conversions.ToDouble(param.AsDouble() * 0.3048 * 0.3048);
                        }

                        if (sDefinitionName == "Perimetro" || sDefinitionName == "Périmètre" || sDefinitionName == "Perímetro" || sDefinitionName == "Perimeter" || sDefinitionName == "Umfang")
                        {
                            FoPeri = Conversions.ToDouble(param.AsDouble() * 0.3048);
                        }
                    }
                }
            }
            catch
            {
                ElencoEntitaNonComputate = ((object)Elem.Id).ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
        }

        /// <summary>
        /// Reads only the thickness parameter into FoSpes and does not derive it from volume or
        /// area.
        /// </summary>
        public void CarVarPiastre(Autodesk.Revit.DB.Element Elem)
        {
            try
            {
                ParameterSet parSet = Elem.Parameters;

                if (!parSet.IsEmpty)
                {
                    ParameterSetIterator psIt;
                    Autodesk.Revit.DB.Parameter param;
                    string sDefinitionName;

                    psIt = parSet.ForwardIterator();

                    while (psIt.MoveNext())
                    {
                        param = (Autodesk.Revit.DB.Parameter)psIt.Current;
                        sDefinitionName = param.Definition.Name;

                        if (sDefinitionName == "Spessore" || sDefinitionName == "Epaisseur" || sDefinitionName == "Thickness" || sDefinitionName == "Grosor" || sDefinitionName == "Dicke")
                        {
                            FoSpes = Conversions.ToDouble(param.AsDouble() * 0.3048);
                        }
                    }
                }
            }
            catch
            {
                ElencoEntitaNonComputate = ((object)Elem.Id).ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
        }

        /// <summary>
        /// Reads length, area and volume for insulation elements. The thickness field is not
        /// touched here.
        /// </summary>
        public void CarVarIsolamenti(Autodesk.Revit.DB.Element Elem)
        {
            try
            {
                ParameterSet parSet = Elem.Parameters;

                if (!parSet.IsEmpty)
                {
                    ParameterSetIterator psIt;
                    Autodesk.Revit.DB.Parameter param;
                    string sDefinitionName;

                    psIt = parSet.ForwardIterator();

                    while (psIt.MoveNext())
                    {
                        param = (Autodesk.Revit.DB.Parameter)psIt.Current;
                        sDefinitionName = param.Definition.Name;

                        if (sDefinitionName == "Lunghezza" || sDefinitionName == "Longueur" || sDefinitionName == "Length" || sDefinitionName == "Longitud" || sDefinitionName == "Länge")
                        {
                            FoLung = Conversions.ToDouble(param.AsDouble() * 0.3048);
                        }

                        if (sDefinitionName == "Area" || sDefinitionName == "Surface" || sDefinitionName == "Área" || sDefinitionName == "Fläche")
                        {
                            FoArea = Conversions.ToDouble(param.AsDouble() * 0.3048 * 0.3048);
                        }

                        if (sDefinitionName == "Volume" || sDefinitionName == "Volumen")
                        {
                            FoVolu = Conversions.ToDouble(param.AsDouble() * 0.3048 * 0.3048 * 0.3048);
                        }
                    }
                }
            }
            catch
            {
                ElencoEntitaNonComputate = ((object)Elem.Id).ToString() + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
        }

        private string RisolviFor(string InVal, int Co, int Rst, int Ren, long PSum)
        {
            string TestStr = "";
            int index2;
            int NCid;
            int NCif;
            string TStr1 = "";
            string TStr2 = "";
            string TStr3 = "";
            string TStr4 = "";
            int tmp;
            string SumStr = "";
            try
            {
                // InVal is upper-cased before the search, so the marker is found whatever its
                // case. A positive result means a marker was found.
                index2 = rrd.VbInStrRev(InVal.ToUpper(), "@SUM");

                if (index2 > 0)
                {
                    // Takes the five characters from the marker onward, so the check below can
                    // tell the @SUMC form apart from the others.
                    TStr1 = Dichiarazioni_Globali.VbMid(InVal, index2, 5);
                    tmp = 1;
                    TStr2 = "";

                    // Starts six characters past the marker, with a depth counter of 1 for the
                    // opening parenthesis. Each "(" raises the depth and each ")" lowers it, and
                    // characters are collected while the depth stays above zero. For
                    // "@SUMC(a+(b))" the text collected is "a+(b)".
                    for (NCid = index2 + 6; NCid <= InVal.Length; ++NCid)
                    {
                        TStr4 = Dichiarazioni_Globali.VbMid(InVal, NCid, 1);

                        if ((TStr4 ?? "") == ")")
                        {
                            tmp = checked(tmp - 1);
                        }

                        if ((TStr4 ?? "") == "(")
                        {
                            tmp = checked(tmp + 1);
                        }

                        if (tmp > 0)
                        {
                            TStr2 += TStr4;
                        }
                        else
                        {
                            // Pushing the index past the end ends the for loop once the matching
                            // closing parenthesis is reached.
                            NCid = InVal.Length + 1;
                        }
                    }

                    // Recursion resolves any marker nested inside the collected text before it is
                    // put into the cells.
                    TStr3 = RisolviFor(TStr2, Co, Rst, Ren, PSum);

                    // The upper-case copy is compared, so "@sumc" also gets its result wrapped in
                    // square brackets.
                    if ((TStr1.ToUpper() ?? "") == "@SUMC")
                    {
                        TStr3 = "[" + TStr3 + "]";
                    }

                    // Each row in the range is rewritten with the same resolved text TStr3.
                    for (NCif = Rst; NCif <= Ren; ++NCif)
                    {
                        TStr2 = GridElenco[Co, NCif].Value.ToString();
                        index2 = rrd.VbInStrRev(TStr2.ToUpper(), "@SUM");
                        tmp = 1;
                        SumStr = "";

                        // Finds the closing parenthesis of the cell's own marker with the same
                        // depth count. After the break, NCid points at that parenthesis.
                        for (NCid = index2 + 6; NCid <= TStr2.Length; ++NCid)
                        {
                            TStr4 = Dichiarazioni_Globali.VbMid(TStr2, NCid, 1);

                            if ((TStr4 ?? "") == ")")
                            {
                                tmp = checked(tmp - 1);
                            }

                            if ((TStr4 ?? "") == "(")
                            {
                                tmp = checked(tmp + 1);
                            }

                            if (tmp == 0)
                            {
                                break;
                            }

                            SumStr += TStr4;
                        }
                        // Rebuilds the cell from three parts: the text before its marker, the
                        // resolved text, and the text after the closing parenthesis found above.
                        // The marker and its bracketed argument are dropped.
                        GridElenco[Co, NCif].Value = Dichiarazioni_Globali.VbMid(TStr2, 1, checked(index2 - 1)) + TStr3 + Dichiarazioni_Globali.VbMid(TStr2, checked(NCid + 1), -1);
                    }
                }
                else
                {
                    // With no marker in InVal, the method only reads the grid and builds a sum
                    // expression from the arguments of each row.
                    TestStr = "";

                    for (NCif = Rst; NCif <= Ren; ++NCif)
                    {
                        TStr2 = GridElenco[Co, NCif].Value.ToString();
                        index2 = rrd.VbInStrRev(TStr2.ToUpper(), "@SUM");
                        tmp = 1;

                        for (NCid = index2 + 6; NCid <= TStr2.Length; ++NCid)
                        {
                            TStr4 = Dichiarazioni_Globali.VbMid(TStr2, NCid, 1);

                            if ((TStr4 ?? "") == ")")
                            {
                                tmp = checked(tmp - 1);
                            }

                            if ((TStr4 ?? "") == "(")
                            {
                                tmp = checked(tmp + 1);
                            }

                            if (tmp == 0)
                            {
                                break;
                            }
                        }

                        // A cell with no marker gives a position below 1. Clamping it to 1 lets
                        // the extraction below read from the seventh character instead of from
                        // before the start of the string.
                        if (index2 < 1)
                        {
                            index2 = 1;
                        }

                        // The first row starts the expression and later rows are added with "+".
                        // For example, cells "@SUMC(2)" and "@SUMC(3)" each give a marker at
                        // position 1 and a closing parenthesis at position 8, so each extraction
                        // is one character long and TestStr becomes "(2)+(3)".
                        if ((TestStr ?? "") == "")
                        {
                            TestStr = "(" + Dichiarazioni_Globali.VbMid(TStr2, index2 + 6, checked(NCid - index2 - 6)) + ")";
                        }
                        else
                        {
                            TestStr = TestStr + "+(" + Dichiarazioni_Globali.VbMid(TStr2, index2 + 6, checked(NCid - index2 - 6)) + ")";
                        }
                    }
                }
            }
            catch
            {
            }

            // In the marker branch TestStr is never assigned, so that path returns an empty string
            // once the grid has been rewritten.
            return TestStr;
        }

        public string SostituisciSQRT(string teststr)
        {
            string Risultato;
            string oldstr;
            string newstr;
            int i;
            // The search runs on an upper-case copy, so any case of the marker matches. The
            // returned position counts from 1.
            int index = Dichiarazioni_Globali.VbInStr(1, teststr.ToUpper(), "@SQRT");

            if (index > 0)
            {
                int tmp = 1;
                string tmp2 = "";
                oldstr = teststr;
                // The argument starts right after "@SQRT(", which is six characters, and the depth
                // counter begins at 1 for that opening parenthesis. Characters are added to tmp2
                // until the matching ")" brings the depth to zero.
                for (i = index + 6; i <= teststr.Length; i++)
                {
                    string TStr = Dichiarazioni_Globali.VbMid(teststr, i, 1);
                    if (Operators.CompareString(TStr, ")", false) == 0)
                    {
                        tmp--;
                    }
                    if (Operators.CompareString(TStr, "(", false) == 0)
                    {
                        tmp++;
                    }
                    if (tmp > 0)
                    {
                        tmp2 += TStr;
                        continue;
                    }
                    // Setting i past the end and breaking both leave the loop once the closing
                    // parenthesis is reached.
                    i = teststr.Length + 1;
                    break;
                }
                // Rewriting the argument first turns "@SQRT(@SQRT(16))" into a nested power form,
                // one level at a time.
                newstr = SostituisciSQRT(tmp2);
                // strl is the position of the closing parenthesis: the length of the prefix, plus
                // the argument, plus seven for "@SQRT(" and ")". For "2*@SQRT(9)+1", index is 3,
                // so strl = len("2*9") + 7 = 10, and the text kept after it starts at position 11,
                // giving "+1".
                int strl = (Dichiarazioni_Globali.VbMid(oldstr, 1, index - 1) + tmp2).Length + 7;
                newstr = "(" + newstr + ")^(0,5)";
                // With the example above the result is "2*(9)^(0,5)+1".
                Risultato = Dichiarazioni_Globali.VbMid(oldstr, 1, index - 1) + newstr + Dichiarazioni_Globali.VbMid(oldstr, strl + 1, -1);
            }
            else
            {
                // Text with no @SQRT passes through as is, which also ends the recursion.
                Risultato = teststr;
            }

            return Risultato;
        }

        /// <summary>
        /// The close button goes through Chiudi, so closing by button and closing from code share
        /// one path.
        /// </summary>
        private void btnChiudi_Click(object sender, EventArgs e)
        {
            Chiudi();
        }

        public void Chiudi()
        {
            Close();
        }

        public static void InviaMessaggio(string Messaggio)
        {
        }

        /// <summary>
        /// Returns the prefix followed by the name of the element's level, trimmed, or the
        /// localized STR_NO_PIANO text when no level is found. It first tries the element's LevelId
        /// directly. If that throws, for example because the id has no Level element and the null
        /// Level is then used, it falls back to handling that depends on the exact runtime type
        /// name. Any exception inside the fallback also returns STR_NO_PIANO, so the method does
        /// not throw.
        /// </summary>
        public static string Leggi_Livello(string Prefisso, Autodesk.Revit.DB.Element Elem, string ModuloChiamante)
        {
            Level Level = default(Level);

            try
            {
                // The cast throws if the id points to an element that is not a Level, and that
                // exception also leads to the fallback path.
                Level = (Level)(object)Form_Main.Revit.Doc.GetElement(Elem.LevelId);
                return (Prefisso + Level.Name).Trim();
            }
            catch (Exception ex)
            {
                try
                {
                    string tipo = Elem.GetType().ToString();

                    // The switch compares the full type name as text, so only these exact classes
                    // match. Subclasses and other types go to the default branch and return
                    // STR_NO_PIANO.
                    switch (tipo)
                    {
                        case "Autodesk.Revit.DB.Architecture.Stairs":
                            Stairs Scala = (Elem as Autodesk.Revit.DB.Architecture.Stairs);

                            // An invalid ElementId prints as "-1", so this test tells a real level
                            // id apart from an unset one.
                            if ((Scala.LevelId.ToString() ?? "") != "-1")
                            {
                                Level = (Level)(object)Form_Main.Revit.Doc.GetElement((Scala as Autodesk.Revit.DB.Element).LevelId);
                                return (Prefisso + Level.Name).Trim();
                            }
                            else
                            {
                                // For stairs with no level id, the first parameter in iteration
                                // order named "livello di base" or "base level" (compared in lower
                                // case) that has a non-empty value gives the level text.
                                ParameterSet parSet = Elem.Parameters;

                                if (!Elem.Parameters.IsEmpty)
                                {
                                    ParameterSetIterator psIt;
                                    Autodesk.Revit.DB.Parameter param;
                                    string sDefinitionName = "";
                                    string sValueString = "";

                                    psIt = parSet.ForwardIterator();
                                    psIt.Reset();

                                    while (psIt.MoveNext())
                                    {
                                        try
                                        {
                                            param = (Autodesk.Revit.DB.Parameter)psIt.Current;

                                            if (param.HasValue)
                                            {
                                                sDefinitionName = param.Definition.Name.Trim().ToLower();
                                                try
                                                {
                                                    // The display string is preferred. If it is empty or
                                                    // throws, the raw string value is tried next.
                                                    sValueString = param.AsValueString().Trim();
                                                }
                                                catch
                                                {
                                                    sValueString = "";
                                                }
                                                if (sValueString == "")
                                                {
                                                    try
                                                    {
                                                        sValueString = param.AsString().Trim();
                                                    }
                                                    catch
                                                    {
                                                        sValueString = "";
                                                    }
                                                }

                                                if (sValueString.Trim() != "")
                                                {
                                                    if (sDefinitionName.ToLower() == "livello di base" || sDefinitionName.ToLower() == "base level")
                                                    {
                                                        return (Prefisso + sValueString).Trim();
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            // Any failure while reading a stairs parameter ends
                                            // the search at once with STR_NO_PIANO, rather than
                                            // moving on to the next parameter.
                                            return Kernel_Lingua.cl.STR_NO_PIANO;
                                        }
                                    }
                                }
                                else
                                {
                                    return Kernel_Lingua.cl.STR_NO_PIANO;
                                }

                                return Kernel_Lingua.cl.STR_NO_PIANO;
                            }

                        // For family instances the level comes from the instance's own level id,
                        // then from its host's level. Only after that are the parameters searched.
                        // Unlike the stairs case, an error on one parameter is skipped and the
                        // search goes on.
                        case "Autodesk.Revit.DB.FamilyInstance":
                            FamilyInstance FamInstance = (Elem as FamilyInstance);

                            if ((FamInstance.LevelId.ToString() ?? "") != "-1")
                            {
                                Level = (Level)(object)Form_Main.Revit.Doc.GetElement((FamInstance as Autodesk.Revit.DB.Element).LevelId);
                            }
                            else
                            {
                                Level = null;

                                // The host's level lookup runs only when the instance has no level
                                // id of its own. If it finds nothing, Level stays null and the
                                // parameter search follows.
                                if ((FamInstance.Host ?? null) != null)
                                {
                                    Level = (Level)(object)Form_Main.Revit.Doc.GetElement(FamInstance.Host.LevelId);
                                }

                                if ((Level ?? null) == null)
                                {
                                    ParameterSet parSet = Elem.Parameters;

                                    if (!Elem.Parameters.IsEmpty)
                                    {
                                        ParameterSetIterator psIt;
                                        Autodesk.Revit.DB.Parameter param;
                                        string sDefinitionName = "";
                                        string sValueString = "";

                                        psIt = parSet.ForwardIterator();
                                        psIt.Reset();

                                        while (psIt.MoveNext())
                                        {
                                            try
                                            {
                                                param = (Autodesk.Revit.DB.Parameter)psIt.Current;

                                                if (param.HasValue)
                                                {
                                                    sDefinitionName = param.Definition.Name.Trim().ToLower();
                                                    try
                                                    {
                                                        sValueString = param.AsValueString().Trim();
                                                    }
                                                    catch
                                                    {
                                                        sValueString = "";
                                                    }
                                                    if (sValueString == "")
                                                    {
                                                        try
                                                        {
                                                            sValueString = param.AsString().Trim();
                                                        }
                                                        catch
                                                        {
                                                            sValueString = "";
                                                        }
                                                    }

                                                    if (sValueString.Trim() != "")
                                                    {
                                                        // Each parameter is tested against every accepted
                                                        // name in turn, so the first matching parameter in
                                                        // iteration order wins, whichever of the four groups
                                                        // it belongs to. If none matches, Level stays null
                                                        // and STR_NO_PIANO is returned after the switch.
                                                        if (sDefinitionName.ToLower() == "livello abaco" || sDefinitionName.ToLower() == "schedule level")
                                                        {
                                                            return (Prefisso + sValueString).Trim();
                                                        }
                                                        if (sDefinitionName.ToLower() == "livello di riferimento" || sDefinitionName.ToLower() == "reference level" || sDefinitionName.ToLower() == "work plane")
                                                        {
                                                            return (Prefisso + sValueString).Trim();
                                                        }
                                                        if (sDefinitionName.ToLower() == "piano di riferimento" || sDefinitionName.ToLower() == "reference plane")
                                                        {
                                                            return (Prefisso + sValueString).Trim();
                                                        }
                                                        if (sDefinitionName.ToLower() == "livello" || sDefinitionName.ToLower() == "level")
                                                        {
                                                            return (Prefisso + sValueString).Trim();
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception exc)
                                            {
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return Kernel_Lingua.cl.STR_NO_PIANO;
                                    }
                                }
                            }
                            break;

                        // For beam systems the beam type's level id is tried first, then the
                        // system's own level id, and then a parameter named "piano di lavoro".
                        case "Autodesk.Revit.DB.BeamSystem":
                            BeamSystem TrAss = (Elem as BeamSystem);

                            if ((TrAss.BeamType.LevelId.ToString() ?? "") != "-1")
                            {
                                Level = (Level)(object)Form_Main.Revit.Doc.GetElement((TrAss.BeamType as Autodesk.Revit.DB.Element).LevelId);
                            }
                            else
                            {
                                if ((TrAss.LevelId.ToString() ?? "") != "-1")
                                {
                                    Level = (Level)(object)Form_Main.Revit.Doc.GetElement((TrAss as Autodesk.Revit.DB.Element).LevelId);
                                }

                                if ((Level ?? null) == null)
                                {
                                    ParameterSet parSet = Elem.Parameters;

                                    if (!Elem.Parameters.IsEmpty)
                                    {
                                        ParameterSetIterator psIt;
                                        Autodesk.Revit.DB.Parameter param;
                                        string sDefinitionName = "";
                                        string sValueString = "";

                                        psIt = parSet.ForwardIterator();
                                        psIt.Reset();

                                        while (psIt.MoveNext())
                                        {
                                            try
                                            {
                                                param = (Autodesk.Revit.DB.Parameter)psIt.Current;

                                                if (param.HasValue)
                                                {
                                                    sDefinitionName = param.Definition.Name.Trim().ToLower();
                                                    try
                                                    {
                                                        sValueString = param.AsValueString().Trim();
                                                    }
                                                    catch
                                                    {
                                                        sValueString = "";
                                                    }

                                                    if (sValueString == "")
                                                    {
                                                        try
                                                        {
                                                            sValueString = param.AsString().Trim();
                                                        }
                                                        catch
                                                        {
                                                            sValueString = "";
                                                        }
                                                    }

                                                    // This match has no non-empty check, so a parameter
                                                    // with an empty value returns just the trimmed
                                                    // prefix.
                                                    if (sDefinitionName.ToLower() == "piano di lavoro")
                                                    {
                                                        return (Prefisso + sValueString).Trim();
                                                    }
                                                }
                                            }
                                            catch (Exception exc)
                                            {
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return Kernel_Lingua.cl.STR_NO_PIANO;
                                    }
                                }
                                else
                                {
                                    return Kernel_Lingua.cl.STR_NO_PIANO;
                                }
                            }
                            break;

                        // Pipe, duct, cable tray and conduit elements take their level from the
                        // ReferenceLevel object. If it is null, reading its Id throws and the
                        // catch below returns STR_NO_PIANO.
                        case "Autodesk.Revit.DB.Mechanical.Duct":
                            Duct Condotto = (Elem as Duct);
                            Level = (Level)(object)Form_Main.Revit.Doc.GetElement((Condotto.ReferenceLevel as Autodesk.Revit.DB.Element).Id);
                            break;

                        case "Autodesk.Revit.DB.Electrical.CableTray":
                            CableTray Passerella = (Elem as CableTray);
                            Level = (Level)(object)Form_Main.Revit.Doc.GetElement((Passerella.ReferenceLevel as Autodesk.Revit.DB.Element).Id);
                            break;

                        case "Autodesk.Revit.DB.Plumbing.Pipe":
                            Pipe Tubo = (Elem as Pipe);
                            Level = (Level)(object)Form_Main.Revit.Doc.GetElement((Tubo.ReferenceLevel as Autodesk.Revit.DB.Element).Id);
                            break;

                        case "Autodesk.Revit.DB.Plumbing.FlexPipe":
                            FlexPipe FlexTubo = (Elem as FlexPipe);
                            Level = (Level)(object)Form_Main.Revit.Doc.GetElement((FlexTubo.ReferenceLevel as Autodesk.Revit.DB.Element).Id);
                            break;

                        case "Autodesk.Revit.DB.Electrical.Conduit":
                            Conduit Conduttura = (Elem as Conduit);
                            Level = (Level)(object)Form_Main.Revit.Doc.GetElement((Conduttura.ReferenceLevel as Autodesk.Revit.DB.Element).Id);
                            break;

                        // These types rely on their own LevelId again. The same lookup has already
                        // failed once in the first try block.
                        case "Autodesk.Revit.DB.CurtainSystem":
                            CurtainSystem FacExt = (Elem as CurtainSystem);
                            Level = (Level)(object)Form_Main.Revit.Doc.GetElement((FacExt as Autodesk.Revit.DB.Element).LevelId);
                            break;

                        case "Autodesk.Revit.DB.Mechanical.DuctInsulation":
                            Autodesk.Revit.DB.Mechanical.DuctInsulation IsolCanala = (Elem as Autodesk.Revit.DB.Mechanical.DuctInsulation);
                            Level = (Level)(object)Form_Main.Revit.Doc.GetElement((IsolCanala as Autodesk.Revit.DB.Element).LevelId);
                            break;

                        case "Autodesk.Revit.DB.Mechanical.DuctLining":
                            Autodesk.Revit.DB.Mechanical.DuctLining Fodera = (Elem as Autodesk.Revit.DB.Mechanical.DuctLining);
                            Level = (Level)(object)Form_Main.Revit.Doc.GetElement((Fodera as Autodesk.Revit.DB.Element).LevelId);
                            break;

                        case "Autodesk.Revit.DB.Plumbing.PipeInsulation":
                            Autodesk.Revit.DB.Plumbing.PipeInsulation IsolTubo = (Elem as Autodesk.Revit.DB.Plumbing.PipeInsulation);
                            Level = (Level)(object)Form_Main.Revit.Doc.GetElement((IsolTubo as Autodesk.Revit.DB.Element).LevelId);
                            break;

                        default:
                            // Nessuna azione richiesta
                            break;
                    }

                    // A Level found by any branch that ended with break is formatted the same way
                    // as in the direct path. Otherwise the localized fallback text is used.
                    if ((Level ?? null) != null)
                    {
                        return (Prefisso + Level.Name).Trim();
                    }
                    else
                    {
                        return Kernel_Lingua.cl.STR_NO_PIANO;
                    }
                }
                catch (Exception exp)
                {
                    // Every unexpected failure during the fallback ends in the same localized
                    // text, so callers always get a string.
                    return Kernel_Lingua.cl.STR_NO_PIANO;
                }
            }
        }
    }
}
