/*
 * Builds an Estimation2Cpm payload from the rows of a DataGridView. Rows are grouped into
 * Measurement objects, and each row becomes Measure lines. GetFakeData_Progetto walks the grid
 * once and reads product and catalog codes, work-breakdown text, grouping texts and dimensions
 * from fixed column indexes. It shapes them with global settings from
 * KernelDichiarazioni.Dichiarazioni_Globali and BIM.IO_BIM, and also writes default grouping names
 * back into BIM.IO_BIM. A new Measurement starts when the category code in column 24 changes, and
 * rows with the same code add Measures to the current one. If any row lacks a usable product or
 * catalog code, an error dialog is shown and null is returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NortaZo
{
    /// <summary>
    /// Root of the payload: Options carries the project and estimate identifiers, and Measurements
    /// holds the groups in the order the grid produced them.
    /// </summary>
    public class Estimation2Cpm
    {
        public Estimation2CpmOptions Options;

        public List<Measurement> Measurements;

        /// <summary>
        /// Creates the list up front so that GetFakeData_Progetto can add Measurements without a
        /// null check. Options stays null until it is assigned.
        /// </summary>
        public Estimation2Cpm()
        {
            Measurements = new List<Measurement>();
        }

        /// <summary>
        /// Reads cells by fixed index up to column 25, so the grid needs at least 26 columns. It
        /// returns null after showing an error dialog when any row has a malformed column 3.
        /// Otherwise it returns the filled payload, with the last open Measurement added at the
        /// end.
        /// </summary>
        public static Estimation2Cpm GetFakeData_Progetto(DataGridView GridElenco)
        {
            // Both the main loop and the look-ahead for merged rows use this count as their bound.
            int righe = GridElenco.Rows.Count;

            string Q = "";
            string Comment = "";
            string Comment_2 = "";
            string Comment_1 = "";
            string S = "";
            string L = "";
            string D = "";
            string P = "";
            string WorkBreakdownElementId_1 = "";
            string WorkBreakdownElementDescription_1 = "";
            string WorkBreakdownElementDescription_2 = "";
            string WorkBreakdownElementDescription_3 = "";
            string ProductId = "";
            string CatalogId = "";
            // CategoriaCodice_p holds the category code of the last accepted row. Because it
            // starts empty, the first valid row starts a Measurement whenever its own code is
            // non-empty.
            string CategoriaCodice = "", CategoriaCodice_p = "";

            // This instance supplies IsNumeric and SostituisciAMP, which are applied to every text
            // read below.
            KernelDichiarazioni.RRD GeneraleRRD = new KernelDichiarazioni.RRD();

            // Options are filled from the project, estimate and company values currently held in
            // BIM.IO_BIM. Author and Version are fixed literals.
            NortaZo.Estimation2Cpm e2cpm = new NortaZo.Estimation2Cpm()
            {
                Options = new NortaZo.Estimation2Cpm.Estimation2CpmOptions()
                {
                    Author = "STR",
                    Version = "0.1",
                    LanguageId = BIM.IO_BIM.Lingua_Listino,
                    CompanyId = BIM.IO_BIM.CompanyId,
                    ProjectId = BIM.IO_BIM.Codice_Progetto,
                    EstimateId = BIM.IO_BIM.Codice_Preventivo,
                    ProjectDescription = BIM.IO_BIM.Descrizione_Progetto,
                    ModelTypeId = BIM.IO_BIM.ModelTypeId,
                    EstimateDescription = BIM.IO_BIM.Descrizione_Preventivo
                }
            };


            // m3 is the Measurement being filled. It is added to the list only when a new category
            // begins or after the loop, so the last group is added at the end.
            NortaZo.Estimation2Cpm.Measurement m3 = null;
            // Counts rows with no " | " separator or an empty product or catalog code. Any nonzero
            // count discards the whole result.
            int contatore_righe_non_corrette = 0;

            // Remembers the last header text emitted, across Measurements too, so consecutive rows
            // with the same header produce a single header Measure.
            string _Item_memo = "";
            string _Item = "";
            // The body also advances _riga to skip rows merged into the current one.
            for (int _riga = 0; _riga < righe; _riga++)
            {
                // Column 3 must read "ProductId | CatalogId". For example, "A.01 | LIST" gives
                // ProductId "A.01" and CatalogId "LIST". Everything after the first separator goes
                // to CatalogId.
                Q = GridElenco[3, _riga].Value.ToString();

                CategoriaCodice = GridElenco[24, _riga].Value.ToString();

                // A rejected row leaves m3, CategoriaCodice_p and _Item_memo unchanged and adds
                // nothing.
                if (Q.IndexOf(" | ") == -1)
                {
                    contatore_righe_non_corrette += 1;
                }
                else
                {
                    CatalogId = Q.Substring(Q.IndexOf(" | ") + 3).Trim();

                    if (CatalogId == "")
                    {
                        contatore_righe_non_corrette += 1;
                    }
                    else
                    {


                        ProductId = Q.Substring(0, Q.IndexOf(" | ")).Trim();
                        if (ProductId == "")
                        {
                            contatore_righe_non_corrette += 1;
                        }
                        else
                        {
                            // Reset for each row so that a prefix from an earlier row never
                            // carries over. The prefix is later prepended to exactly one of the
                            // three grouping texts.
                            _Item = "";
                            // When GetTipoEsp() returns "N", no prefix is built.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                            {
                                // Example: "Livello: Piano 1" becomes "Piano 1 - ". When
                                // PrefissoFasi is set, the ")" replacement removes every closing
                                // parenthesis in the text, not only the one closing the phase
                                // label.
                                _Item = GridElenco[20, _riga].Value.ToString();
                                if (_Item != "")
                                {
                                    if (KernelDichiarazioni.Dichiarazioni_Globali.PrefissoFasi == true)
                                    {
                                        // Si presume inserisca il testo "Fase: Demolito (" e il testo ")" con queste lingue a corredo della fase
                                        _Item = _Item.Replace("Fase: Demolito (", "");
                                        _Item = _Item.Replace("Fase: Costruito (", "");
                                        _Item = _Item.Replace(")", "");
                                    }
                                    _Item = _Item.Replace("Livello:", "");
                                    // The trailing " - " separates the prefix from the grouping
                                    // text appended after it. On Description_1 it is cut off again
                                    // when nothing follows.
                                    _Item = _Item.Trim() + " - ";
                                }
                            }

                            // Column 25 gives the work-breakdown id. Here and for the other cells
                            // below, a numeric value equal to zero, such as "0", is treated as
                            // empty.
                            Comment = GridElenco[25, _riga].Value.ToString();


                            // ------------------------COMMENT PER RAGGRUPPATORE 01-------------------------------------------------------
                            if (Comment.Length > 0)
                                if (GeneraleRRD.IsNumeric(Comment))
                                    if (Convert.ToDouble(Comment) == 0)
                                        Comment = "";

                            // Any exception while checking the id leaves both work-breakdown
                            // fields null instead of stopping the loop.
                            try
                            {
                                // Worked cases: "01.02" is kept. "12" has no dot and becomes null.
                                // An empty value becomes null. "Not Assigned" or its counterpart
                                // in any of the five listed languages, compared lowercase and
                                // trimmed, becomes null.
                                WorkBreakdownElementId_1 = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));

                                // Every path leaves this null, so each Measurement gets a null
                                // WorkBreakdownElementDescription.
                                WorkBreakdownElementDescription_2 = null;
                                if (WorkBreakdownElementId_1.ToLower().Trim() != "")
                                {
                                    if (WorkBreakdownElementId_1.ToLower().Trim() != "non assegnata" & WorkBreakdownElementId_1.ToLower().Trim() != "not assigned" & WorkBreakdownElementId_1.ToLower().Trim() != "no asignado" & WorkBreakdownElementId_1.ToLower().Trim() != "non attribué" & WorkBreakdownElementId_1.ToLower().Trim() != "nicht zugewiesen")
                                    {
                                        // LastIndexOf returns -1 when there is no dot, so ids
                                        // without a dot are dropped.
                                        if (WorkBreakdownElementId_1.LastIndexOf(".") <= -1)
                                        {

                                            WorkBreakdownElementId_1 = null;
                                            WorkBreakdownElementDescription_2 = null;
                                        }
                                    }
                                    else
                                    {
                                        WorkBreakdownElementId_1 = null;
                                        WorkBreakdownElementDescription_2 = null;
                                    }
                                }
                                else
                                {
                                    WorkBreakdownElementId_1 = null;
                                    WorkBreakdownElementDescription_2 = null;
                                }


                            }
                            catch
                            {
                                WorkBreakdownElementId_1 = null;
                                WorkBreakdownElementDescription_2 = null;
                            }


                            // ------------------------FINE COMMENT PER RAGGRUPPATORE 01-------------------------------------------------------

                            Comment = GridElenco[21, _riga].Value.ToString();
                            if (Comment.Length > 0)
                            if (GeneraleRRD.IsNumeric(Comment))
                                if (Convert.ToDouble(Comment) == 0)
                                    Comment = "";

                            // Only one of columns 21, 22 and 23 gets the _Item prefix, chosen by
                            // the value Destinazione_Categoria equals. Column 21 feeds the first
                            // grouping key.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoSuper_Categorie)
                            {
                                WorkBreakdownElementDescription_1 = _Item + GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));
                            }
                            else
                            {
                                WorkBreakdownElementDescription_1 = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));
                            }
                            // When EscludiNessuna is set, every occurrence of that text is
                            // removed.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna == true)
                                WorkBreakdownElementDescription_1 = WorkBreakdownElementDescription_1.Replace(Kernel_Lingua.cl.Str(1155), "");

                            // Trailing separator example: with _Item "Piano 1 - " and an empty
                            // column 21, the text is "Piano 1 - " (10 chars). The two chars from
                            // index 7 are " -", so it is cut to "Piano 1 ", and the later Trim
                            // gives "Piano 1".
                            if (WorkBreakdownElementDescription_1.Trim() != "")
                            {
                                if (WorkBreakdownElementDescription_1.Length > 3)
                                {
                                    if (WorkBreakdownElementDescription_1.Substring(WorkBreakdownElementDescription_1.Length - 3, 2) == " -")
                                        WorkBreakdownElementDescription_1 = WorkBreakdownElementDescription_1.Substring(0, WorkBreakdownElementDescription_1.Length - 2);
                                }
                            }

                            // Column 22 becomes Comment_1, which is stored under the third
                            // grouping key. Unlike Description_1, a prefixed empty value keeps its
                            // dash after Trim, as "Piano 1 -".
                            Comment = GridElenco[22, _riga].Value.ToString();
                            if (Comment.Length > 0)
                                if (GeneraleRRD.IsNumeric(Comment))
                                    if (Convert.ToDouble(Comment) == 0)
                                        Comment = "";

                            if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoCategorie)
                            {
                                Comment_1 = _Item + GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));
                            }
                            else
                            {
                                Comment_1 = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));
                            }
                            if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna == true)
                                Comment_1 = Comment_1.Replace(Kernel_Lingua.cl.Str(1155), "");


                            // Column 23 becomes Description_3, which is stored under the second
                            // grouping key. A prefixed empty value keeps its trailing dash here
                            // too.
                            Comment = GridElenco[23, _riga].Value.ToString();

                            if (Comment.Length > 0)
                                if (GeneraleRRD.IsNumeric(Comment))
                                    if (Convert.ToDouble(Comment) == 0)
                                        Comment = "";

                            if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoSub_Categorie)
                            {
                                WorkBreakdownElementDescription_3 = _Item + GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));
                            }
                            else
                            {
                                WorkBreakdownElementDescription_3 = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));
                            }
                            if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna == true)
                                WorkBreakdownElementDescription_3 = WorkBreakdownElementDescription_3.Replace(Kernel_Lingua.cl.Str(1155), "");




                            // ------------------------COMMENT PER RAGGRUPPATORE 02-------------------------------------------------------
                            Estimation2Cpm.Measurement.Measure mIntestazione = null;
                            // Any exception in the header lookup, such as non-integer text after
                            // "=" or an index outside TblFrm, is swallowed, and the row gets no
                            // header.
                            try
                            {
                                // Column 1 carries a group number after its last "=". For example,
                                // "Gruppo = 4" selects TblFrm[4].Intestazione. An "=" at index 0,
                                // or a group number of 0 or less, gives no header.
                                Comment = GridElenco[1, _riga].Value.ToString();
                                if (Comment != "")
                                {
                                    int _gruppo = Comment.LastIndexOf("=");
                                    if (_gruppo > 0)
                                    {
                                        Comment = Comment.Substring(_gruppo + 1).Trim();
                                        if (Comment != "")
                                        {
                                            _gruppo = Convert.ToInt32(Comment);
                                            if (_gruppo > 0)
                                            {
                                                Comment = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[_gruppo].Intestazione.Trim();

                                                if (Comment != "")
                                                {
                                                    Comment = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));

                                                    // The header is used only when column 2 is
                                                    // non-empty.
                                                    Comment_2 = GridElenco[2, _riga].Value.ToString();


                                                    // se sono un RRD imposto il valore nel comment
                                                    string _presente_Intestazione = "";

                                                    if (Comment_2 != "")
                                                    {
                                                        // The already converted header is passed through
                                                        // TestSTR and SostituisciAMP again before it is
                                                        // compared with the last one emitted.
                                                        _presente_Intestazione = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));
                                                        // A new header Measure is created only when the text
                                                        // differs from the previous header. It carries only
                                                        // Comment, with Operation and all dimensions empty.
                                                        if (_Item_memo != _presente_Intestazione)
                                                        {
                                                            _Item_memo = _presente_Intestazione;
                                                            mIntestazione = new Estimation2Cpm.Measurement.Measure()
                                                            {


                                                                Operation = "",
                                                                Comment = _presente_Intestazione,
                                                                SimilarPart = "",
                                                                Depth = "",
                                                                Length = "",
                                                                Height = ""


                                                            };
                                                        }
                                                    }


                                                }
                                            }
                                        }

                                    }

                                }
                            }
                            catch
                            {
                            }
                            // ------------------------FINE COMMENT PER RAGGRUPPATORE 02-------------------------------------------------------

                            Comment = GridElenco[8, _riga].Value.ToString();
                            // Column 8 becomes the Comment of the row's Measure.
                            Comment_2 = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));

                            Comment = GridElenco[10, _riga].Value.ToString();
                            if (Comment.Length > 0)
                                if (GeneraleRRD.IsNumeric(Comment))
                                    if (Convert.ToDouble(Comment) == 0)
                                        Comment = "";
                            // Column 10 gives the similar-parts count.
                            S = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));

                            // Aggiungo segno "-" davanti alle parti simili delle detrazioni
                            if (GridElenco[16, _riga].Style.ForeColor == KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(null, "Detrazioni"))
                            {
                                // Q is reused as the operation sign, since its column-3 text has
                                // already been split.
                                Q = "-";
                                if (S == "")
                                {
                                    // An empty similar-parts value becomes "-1", and "2" becomes
                                    // "-2", so the line subtracts.
                                    S = "-1";
                                }
                                else
                                {
                                    S = "-" + S;
                                }
                                Comment_2 = Comment_2.Replace("a detrarre", "A dedurre");
                                if (Comment_2.ToLower().IndexOf("a dedurre") == -1)
                                {
                                    Comment_2 = "A dedurre " + Comment_2;
                                }
                            }
                            else
                            {
                                Q = "+";
                            }

                            Comment = GridElenco[12, _riga].Value.ToString();
                            if (Comment.Length > 0)
                                if (GeneraleRRD.IsNumeric(Comment))
                                    if (Convert.ToDouble(Comment) == 0)
                                        Comment = "";

                            // Column 12 gives Length and column 14 gives Depth.
                            L = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));

                            Comment = GridElenco[14, _riga].Value.ToString();

                            if (Comment.Length > 0)
                                if (GeneraleRRD.IsNumeric(Comment))
                                    if (Convert.ToDouble(Comment) == 0)
                                        Comment = "";
                            D = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));

                            Comment = GridElenco[16, _riga].Value.ToString();


                            if (Comment.Length > 0)
                                if (GeneraleRRD.IsNumeric(Comment))
                                    if (Convert.ToDouble(Comment) == 0)
                                        Comment = "";

                            // Column 16 gives Height.
                            P = Comment = GeneraleRRD.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(Comment));

                            // All dimensions stay as strings, with an empty string wherever the
                            // cell was blank or zero.
                            Estimation2Cpm.Measurement.Measure mMisura = new Estimation2Cpm.Measurement.Measure()
                            {
                                Operation = Q,
                                Comment = Comment_2,
                                SimilarPart = S,
                                Depth = D,
                                Length = L,
                                Height = P,

                            };


                            // verifica se ci sono righe omologhe successive
                            string maggiore1 = GridElenco[17, _riga].Value.ToString();
                            // The look-ahead only ever reads column 17 and column 0 of the
                            // following rows.
                            string _prosegui;

                            string _DescrBase = GridElenco[0, _riga].Value.ToString();

                            int _succ = 1;
                            // The run continues while the next row's column 17 is not "True" and
                            // its column 0 equals this row's. For example, row 5 "False", row 6
                            // "False" with the same description, and row 7 "True" give _succ 2.
                            // The loop is skipped entirely when this row's column 17 is "True".
                            while (maggiore1 != "True")
                            {
                                maggiore1 = "True";
                                if (_riga + _succ < righe)
                                {
                                    _prosegui = GridElenco[17, _riga + _succ].Value.ToString();
                                    if (_prosegui != "True" && _DescrBase == GridElenco[0, _riga + _succ].Value.ToString())
                                    {
                                        _succ++;
                                        maggiore1 = "False";
                                    }
                                }
                            }
                            // With _succ 2 from row 5, _riga becomes 6, and the for increment
                            // moves to 7. The cells of row 6 are never read, and only row 5's
                            // Measure stands for the run.
                            _riga = _riga + _succ - 1;


                            // A change of category closes the current Measurement and opens a new
                            // one.
                            if (CategoriaCodice_p != CategoriaCodice)
                            {
                                if (m3 != null)
                                    e2cpm.Measurements.Add(m3);

                                // Empty default names are written back into BIM.IO_BIM, so they
                                // persist after this call. The three names become dictionary keys
                                // through Add, so they must differ, or the initializer throws
                                // ArgumentException.
                                if (BIM.IO_BIM.Default_Raggruppatore_1 == "")
                                    BIM.IO_BIM.Default_Raggruppatore_1 = "Lotto";

                                if (BIM.IO_BIM.Default_Raggruppatore_2 == "")
                                    BIM.IO_BIM.Default_Raggruppatore_2 = "Opera";

                                if (BIM.IO_BIM.Default_Raggruppatore_3 == "")
                                    BIM.IO_BIM.Default_Raggruppatore_3 = "Mappale";

                                // The product, catalog and work-breakdown values come from the row
                                // that opens the group. Later rows of the same category contribute
                                // only Measures.
                                m3 = new Estimation2Cpm.Measurement()
                                {
                                    CatalogId = CatalogId,
                                    ProductId = ProductId,
                                    WorkBreakdownElementId = WorkBreakdownElementId_1,
                                    WorkBreakdownElementDescription = WorkBreakdownElementDescription_2,
                                    CustomProperties = new Dictionary<string, Estimation2Cpm.Item>()
                                        {
                                            {   BIM.IO_BIM.Default_Raggruppatore_1 , new Estimation2Cpm.Item()
                                                {
                                                    Description = WorkBreakdownElementDescription_1.Trim()

                                                }   },
                                            {   BIM.IO_BIM.Default_Raggruppatore_2 , new Estimation2Cpm.Item()
                                                {
                                                    Description = WorkBreakdownElementDescription_3.Trim()
                                                }   },
                                            {   BIM.IO_BIM.Default_Raggruppatore_3 , new Estimation2Cpm.Item()
                                                {
                                                    Description = Comment_1.Trim()
                                                }   }



                                        }
                                };

                                // The header is added before the measure so that it precedes the
                                // line it labels.
                                if (m3 != null)
                                {
                                    if (mIntestazione != null)
                                        m3.Measures.Add(mIntestazione);
                                    m3.Measures.Add(mMisura);
                                }
                            }
                            else
                            {
                                if (m3 != null)
                                {
                                    if (mIntestazione != null)
                                        m3.Measures.Add(mIntestazione);
                                    m3.Measures.Add(mMisura);
                                }
                            }


                            // When Categorie_Da_Parametro_Edificio is true, "fake" forces the next
                            // valid row to open its own Measurement, unless its category code is
                            // literally "fake".
                            if (KernelDichiarazioni.Dichiarazioni_Globali.Categorie_Da_Parametro_Edificio == false)
                            {
                                CategoriaCodice_p = CategoriaCodice;
                            }
                            else
                            {
                                CategoriaCodice_p = "fake";
                            }
                        }
                    }
                }

            }

            // One rejected row discards every Measurement built so far. The dialog is owned by the
            // grid's parent and shows the rejected-row count between two texts from
            // Kernel_Lingua.cl.
            if (contatore_righe_non_corrette > 0)
            {
                System.Windows.Forms.MessageBox.Show(GridElenco.Parent, Kernel_Lingua.cl.Str(4577) + " " + contatore_righe_non_corrette.ToString() + " " + Kernel_Lingua.cl.Str(45787), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // Adds the group still open when the loop ends.
            if (m3 != null)
                e2cpm.Measurements.Add(m3);
            return e2cpm;
        }

        /// <summary>
        /// The constructor sets LanguageId. The object initializer in GetFakeData_Progetto runs
        /// afterwards and assigns it again from the same source.
        /// </summary>
        public class Estimation2CpmOptions
        {
            public string Author;
            public string Version;
            public string LanguageId;
            public string ModelId;

            public string CompanyId;
            public string ProjectId;
            public string EstimateId;
            public string ProjectDescription;
            public int ModelTypeId;
            public string EstimateDescription;


            public Estimation2CpmOptions()
            {
                LanguageId = BIM.IO_BIM.Lingua_Listino;
            }

        }

        /// <summary>
        /// The description stored under one grouping name in a Measurement's CustomProperties.
        /// </summary>
        public class Item
        {
            public string MnemonicId { get; set; }

            public string Description { get; set; }
        }

        /// <summary>
        /// One group of consecutive accepted rows sharing a category code, with its grouping texts
        /// keyed by the three default grouping names.
        /// </summary>
        public class Measurement
        {
            public Dictionary<string, Estimation2Cpm.Item> CustomProperties;

            public string CatalogId;
            public string ProductId;


            //elemento del computo WBS
            public string WorkBreakdownElementId;
            public string WorkBreakdownElementDescription;

            public List<Measure> Measures;

            /// <summary>
            /// Both collections are created here so that GetFakeData_Progetto can call Add on them
            /// directly.
            /// </summary>
            public Measurement()
            {
                CustomProperties = new Dictionary<string, Estimation2Cpm.Item>();
                Measures = new List<Measurement.Measure>();
            }


            /// <summary>
            /// One measurement line, either a header line carrying only Comment or a row with a
            /// sign, similar parts and three dimensions.
            /// </summary>
            public class Measure
            {
                public string Operation;
                public string Comment;
                public string SimilarPart;
                public string Depth;
                public string Length;
                public string Height;

                /// <summary>
                /// The sign defaults to "+". The header line in GetFakeData_Progetto overrides it
                /// with an empty string.
                /// </summary>
                public Measure()
                {
                    Operation = "+";
                }
            }
        }


    }

}
