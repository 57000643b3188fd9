/*
 * Builds an XML estimate document from the rows of GridElenco and writes it to a new file in a few
 * large writes, then may copy it to a temp file and record the program path in the registry. The
 * header with project data comes first, followed by a chapter block of super-categories,
 * categories and sub-categories. That block is gathered from the grid's WBS columns, the level
 * table and a category file. Fixed module and number settings come next, then a price list with
 * one entry per tariff, and one item per grid row. Items find their category IDs by searching the
 * saved chapter text, so that block must be complete first. Counters and row indices are shared
 * form fields that helper methods also read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : Form
    {
        /// <summary>
        /// Creates or overwrites the file named by NomeFileXPWE and returns nothing. Its other
        /// effects are on shared state: the cleaned level names in TblPiani, the grid's sort order
        /// and its ordering column, the Prog_* counters, ProgEP, ProgVoce and SequenzeId. It reads
        /// grid cells and shows dialogs owned by the form, so it runs on the form's thread.
        /// </summary>
        private void GeneraXPWE(
            string NomeFileXPWE,
            bool Aggiornamento,
            string FileXmlDaLeggere,
            string ModuloChiamante)
        {
            int epRow;
            // The row count is captured once, before any sorting. The WBS passes and the
            // price-list loop use this value, and it is read again just before the item loop.
            int rowCount = GridElenco.Rows.Count;
            // The sequence list is cleared so IDs gathered in a previous export do not leak into
            // this one.
            KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId = "";
            string currentTariff;
            string xml;
            long epId;
            string dateText;
            DateTime now;
            string progId;
            string docType;
            string formatType;
            string version;
            string superCat;
            string cat;
            string subCat;
            string wbsCode;
            string catXml;
            string superCatXml;
            string subCatXml;
            string superCatLabel;
            string catLabel;
            string subCatLabel;
            int pos;
            StreamWriter writer;
            string licencePrefix;
            string levelName;
            string catFile;
            string chaptersXml;
            string priceListXml;
            string tail;
            string superCatId;
            string catId;
            string subCatId;
            int itemCounter;
            // Chr(34) is the double-quote character, used to wrap every ID attribute value, so
            // item tags come out as ...Item ID="5">. The ID lookups in the item loop slice the
            // number out of exactly this quoted shape.
            string quote = Strings.Chr(34).ToString();

            // The three section strings start empty. If WBS handling is off they stay empty, and
            // that emptiness is what makes the chapter step write the fully empty chapter element.
            superCat = "";
            cat = "";
            subCat = "";
            wbsCode = "";
            catXml = "";
            superCatXml = "";
            subCatXml = "";
            // ProgVoce starts at levels × rows, which leaves room for one item per row per level.
            // With 3 levels and 40 rows it starts at 120.
            ProgVoce = rrd.NPiani * rowCount;
            StringaEpEsistenti = "";
            StringaMisurazioniEsistenti = "";
            superCatLabel = "";
            catLabel = "";
            subCatLabel = "";
            // The counters start at 1. With WBS handling on and the category file present, they
            // are moved to 2 before any item is numbered. In every other case they stay at 1.
            Prog_Super_Cat = 1;
            Prog_Cat = 1;
            Prog_Sub_Cat = 1;
            pos = 0;
            // CreateText overwrites any existing file. The writer is closed only at the end, so an
            // exception part-way leaves a truncated file open until finalisation.
            writer = File.CreateText(NomeFileXPWE);
            // The clock is read once, so every item gets the same date text, which is passed to
            // every GestisciVoceDiComputo call, even on a long export.
            now = DateTime.Now;
            // The date is built as day/month/year without zero padding, for example "5/3/2024",
            // not from the locale format.
            dateText = now.Day.ToString() + "/" + now.Month.ToString() + "/" + now.Year.ToString();
            licencePrefix = "";
            // Only the exact strings Trial, Dealer and Edu set a prefix. Every other licence type
            // leaves it empty.
            if (License_Manager.Form_Licenze.TipoUtilizzo == "Trial")
            {
                // The prefix text comes from the localized string table, so it follows the
                // interface language rather than being fixed.
                licencePrefix = Kernel_Lingua.cl.Str(434);
            }

            // The three licence checks are separate ifs, but TipoUtilizzo can equal only one of
            // these strings, so at most one of them sets the prefix.
            if (License_Manager.Form_Licenze.TipoUtilizzo == "Dealer")
            {
                licencePrefix = Kernel_Lingua.cl.Str(435);
            }

            if (License_Manager.Form_Licenze.TipoUtilizzo == "Edu")
            {
                licencePrefix = Kernel_Lingua.cl.Str(436);
            }

            StringaEpEsistenti = "";
            StringaMisurazioniEsistenti = "";
            // ProgEP is zeroed here and changed only inside the price-list loop. With no grid rows
            // it therefore stays 0 after that loop.
            ProgEP = 0L;
            xml = "";
            // These four constants fill the processing instruction and the TipoDocumento,
            // TipoFormato and Versione elements. They are not read from any setting.
            progId = "PriMus.Document.XPWE";
            docType = "1";
            formatType = "XMLPwe";
            version = "5.04";
            // The root element opened here is closed only in the very last write, after the items.
            // Every other section of the file is nested inside it.
            xml = "<?mso-application progid=" + quote + progId + quote + "?><PweDocumento><CopyRight>Copyright ACCA software S.p.A.</CopyRight><TipoDocumento>" + docType + "</TipoDocumento><TipoFormato>" + formatType + "</TipoFormato><Versione>" + version + "</Versione>";
            // PweDatiGenerali opens here and is closed at the end of the number configuration. The
            // project block, chapter block, optional WBS element, modules and configuration
            // therefore all sit inside it.
            xml += "<PweDatiGenerali>";
            // The "$s$" marker in the operator field triggers a refresh of the project data from
            // the Revit project before it is written.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Operatore.IndexOf("$s$") > -1)
            {
                // The refresh runs before any project field is read, so the values written below
                // are the refreshed ones.
                AggiornaAnagraficaDaProgettoRevit();
            }

            // Each free-text project field is passed through rrd.SostituisciAMP before it goes
            // between its tags, and PercPrezzi is always 0. Nothing is written yet: the string is
            // held in xml until after the sort and virtual-ID steps.
            xml = xml + "<PweDGProgetto><PweDGDatiGenerali><Operatore>" + rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.Operatore) + "</Operatore><PercPrezzi>0</PercPrezzi><Comune>" + rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.Comune) + "</Comune><Provincia>" + rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.Provincia) + "</Provincia><Oggetto>" + rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.Oggetto) + "</Oggetto><Committente>" + rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.Committente) + "</Committente><Impresa>" + rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.Impresa) + "</Impresa><ParteOpera>" + rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.ParteOpera) + "</ParteOpera></PweDGDatiGenerali></PweDGProgetto>";
            levelName = "";
            // Level names lose their language-specific "Level:" prefix, then get trimmed. The
            // table is updated in place, so every later label and match uses the cleaned names.
            for (int levelIndex = 0; levelIndex < rrd.NPiani; levelIndex++)
            {
                // Example: "Livello: Piano 1 " becomes "Piano 1". Replace removes every
                // occurrence, not only a leading one. The prefixes are tried in a fixed order, so
                // a name containing two of them loses both.
                levelName = KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[levelIndex].NomePiano.ToString();
                levelName = levelName.Replace("Livello:", "").Trim();
                levelName = levelName.Replace("Level:", "").Trim();
                levelName = levelName.Replace("Niveau:", "").Trim();
                levelName = levelName.Replace("Eben:", "").Trim();
                levelName = levelName.Replace("Nivel:", "").Trim();
                KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[levelIndex].NomePiano = levelName;
            }

            // Without a custom ordering file, the grid is put into default order before the WBS
            // pass.
            if (!File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
            {
                // This sort runs before the WBS passes walk the grid row by row. Chapter entries
                // built from the grid are therefore numbered in this sorted order.
                OrdinaGridElenco_IdOrd("A", "C");
            }

            // Virtual IDs are handled only when Revit was found, before anything from the grid is
            // written.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find)
            {
                Gestisci_Id_Virtuali();
            }

            // This is the first write: the processing instruction, the root, the open
            // PweDatiGenerali and the project block. It comes after the sort and virtual-ID steps,
            // but neither step touches xml, so the text is exactly as built above.
            writer.WriteLine(xml);
            catFile = "";
            // A workset can supply its own category file. Otherwise the default file in the
            // program folder is used.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("HH"))
            {
                catFile = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileCat;
            }
            else
            {
                // Prg_Path is joined to the file name by plain concatenation, so it must end with
                // a path separator for the name to land inside that folder. The same holds for
                // every other file built from Prg_Path.
                catFile = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.cat";
            }

            // With WBS handling off, the category file is never opened and no chapter entries are
            // built at all.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs)
            {
                // When the category file is missing, empty sections are written and the user is
                // warned. An attempt is then made to create or check the file.
                if (!File.Exists(catFile))
                {
                    // These sections hold real tags, not empty strings. The chapter step therefore
                    // wraps them in PweDGCapitoliCategorie instead of writing the fully empty
                    // chapter, and the Prog_* counters stay at 1.
                    superCatXml = "<PweDGSuperCategorie></PweDGSuperCategorie>";
                    catXml = "<PweDGCategorie></PweDGCategorie>";
                    subCatXml = "<PweDGSubCategorie></PweDGSubCategorie>";
                    MessageBox.Show(
                        this,
                        Kernel_Lingua.cl.Str(335) + " " + catFile + " " + Kernel_Lingua.cl.Str(336) + " " + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " " + Kernel_Lingua.cl.Str(337) + " " + Kernel_Lingua.cl.TestoSub_Categorie + " " + Kernel_Lingua.cl.Str(338),
                        Kernel_Lingua.cl.Str(100),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    // This check runs after the warning, and its outcome does not change this
                    // export. The sections stay without items, so every DesSintetica search in the
                    // item loop fails, and every item is written with category IDs "0".
                    KernelDichiarazioni.RRD.VerificaPresenzaFileCat(catFile);
                }
                else
                {
                    // The project's WBS is merged into the category file before it is read, so
                    // reads below see the merged content.
                    rrd.Integra_Wbs(catFile);
                    // Each section is opened now and closed only after all the grid passes.
                    // Everything appended in between, from the file or the grid, lands inside its
                    // own section.
                    string line = "";
                    StreamReader reader = null;
                    superCatXml = "<PweDGSuperCategorie>";
                    catXml = "<PweDGCategorie>";
                    subCatXml = "<PweDGSubCategorie>";
                    // Numbering starts at 2, so ID 1 stays free for items from the category file
                    // appended by Accoda_Voci. Prog_* are shared fields, so helpers called later
                    // see the next free ID.
                    Prog_Super_Cat = 2;
                    Prog_Cat = 2;
                    Prog_Sub_Cat = 2;
                    // File items are appended only when ElencaValori is set. Otherwise the
                    // sections hold only entries built from the grid.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.ElencaValori)
                    {
                        // Here the file is read only to spot closing section tags. The lines
                        // themselves are not copied into the sections by this loop.
                        reader = new StreamReader(catFile);
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Items from the category file are appended only when its closing tag
                            // is seen. Each section's XML is therefore fed once per occurrence of
                            // that closing line.
                            if (line.ToLower().IndexOf("</pwedgsupercategorie>") > -1)
                            {
                                // Accoda_Voci receives the section text built so far, and its
                                // return value replaces the section string.
                                superCatXml = Accoda_Voci(superCatXml, "SuperCategorie");
                            }

                            if (line.ToLower().IndexOf("</pwedgcategorie>") > -1)
                            {
                                catXml = Accoda_Voci(catXml, "Categorie");
                            }

                            if (line.ToLower().IndexOf("</pwedgsubcategorie>") > -1)
                            {
                                subCatXml = Accoda_Voci(subCatXml, "SubCategorie");
                            }
                        }

                        // The reader is closed and disposed before the per-row passes reopen the
                        // same file.
                        reader.Close();
                        reader.Dispose();
                    }

                    // Ciclo_i and Riga_Esportata are fields, so helpers called inside the loops
                    // can see the current row.
                    Ciclo_i = 0;
                    // First pass. For each row, plain WBS values are added to their section under
                    // the export-type and flag rules. The category file is also scanned for
                    // matching items, whose level-combined forms are added.
                    while (Ciclo_i < rowCount)
                    {
                        // Inside this pass, Ciclo_i and Riga_Esportata always hold the same row
                        // index.
                        Riga_Esportata = Ciclo_i;
                        // The WBS code is only escaped, never used in this pass.
                        wbsCode = GridElenco[IDX_COL_ESP_CODICE_WBS, Riga_Esportata].Value.ToString();
                        if (wbsCode != "")
                        {
                            wbsCode = rrd.SostituisciAMP(wbsCode);
                        }

                        // A blank cell stays blank. A non-blank value is either escaped, or
                        // emptied when it equals the none marker regardless of case. For example,
                        // "Muri & Pilastri" becomes its escaped form, while the marker in any
                        // letter case becomes "".
                        superCat = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Riga_Esportata].Value.ToString();
                        if (superCat != "")
                        {
                            // Str(1155) is the localized "none" marker. It is compared
                            // case-insensitively and turned into an empty string, so it never
                            // becomes a WBS entry in this pass.
                            if (superCat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                            {
                                superCat = rrd.SostituisciAMP(superCat);
                            }
                            else
                            {
                                superCat = "";
                            }
                        }

                        cat = GridElenco[IDX_COL_ESP_WBS_CAT, Riga_Esportata].Value.ToString();
                        // Categories are cleaned by the same three-way rule as super-categories,
                        // and sub-categories follow just below.
                        if (cat != "")
                        {
                            if (cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                            {
                                cat = rrd.SostituisciAMP(cat);
                            }
                            else
                            {
                                cat = "";
                            }
                        }

                        subCat = GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Riga_Esportata].Value.ToString();
                        if (subCat != "")
                        {
                            if (subCat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                            {
                                subCat = rrd.SostituisciAMP(subCat);
                            }
                            else
                            {
                                subCat = "";
                            }
                        }

                        // At this point only non-empty values can form an entry, because the none
                        // marker was already turned into "" above.
                        if (superCat != "" && superCat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                        {
                            // Duplicates are detected by exact escaped DesSintetica text. The
                            // check is case-sensitive, so "Muri" and "MURI" become two entries.
                            if (superCatXml.IndexOf("<DesSintetica>" + superCat + "</DesSintetica>") == -1)
                            {
                                // With Prog_Super_Cat = 2 and value "Muri", the item gets ID="2",
                                // DesSintetica and DesEstesa both "Muri", four empty scheduling
                                // fields, and a Codice ending in " - 2". The counter then becomes
                                // 3. Every section builds its items in this same shape.
                                superCatXml = superCatXml + "<DGSuperCategorieItem ID=" + quote + Prog_Super_Cat.ToString() + quote + ">";
                                superCatXml = superCatXml + "<DesSintetica>" + superCat + "</DesSintetica>";
                                superCatXml = superCatXml + "<DesEstesa>" + superCat + "</DesEstesa>";
                                superCatXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                superCatXml = superCatXml + "<Codice>ArchVISION RP - " + Prog_Super_Cat.ToString() + "</Codice>";
                                superCatXml += "</DGSuperCategorieItem>";
                                // The counter moves only when an item is added. IDs within a
                                // section are therefore consecutive, with no gaps left by skipped
                                // duplicates.
                                Prog_Super_Cat++;
                            }
                        }

                        // Categories are added when they come from the building parameter, or
                        // otherwise only in export type "N". The same rule applies to
                        // sub-categories with the level parameter.
                        if (KernelDichiarazioni.Dichiarazioni_Globali.Categorie_Da_Parametro_Edificio)
                        {
                            // With the building-parameter flag set, a category is added in every
                            // export type, not only in type "N".
                            if (cat != "" && cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                            {
                                // This uses the same duplicate test as for super-categories: the
                                // exact escaped DesSintetica text.
                                if (catXml.IndexOf("<DesSintetica>" + cat + "</DesSintetica>") == -1)
                                {
                                    catXml = catXml + "<DGCategorieItem ID=" + quote + Prog_Cat.ToString() + quote + ">";
                                    catXml = catXml + "<DesSintetica>" + cat + "</DesSintetica>";
                                    catXml = catXml + "<DesEstesa>" + cat + "</DesEstesa>";
                                    catXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                    catXml = catXml + "<Codice>ArchVISION RP - " + Prog_Cat.ToString() + "</Codice>";
                                    catXml += "</DGCategorieItem>";
                                    Prog_Cat++;
                                }
                            }
                        }
                        else if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() == "N" && cat != "" && cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                        {
                            if (catXml.IndexOf("<DesSintetica>" + cat + "</DesSintetica>") == -1)
                            {
                                catXml = catXml + "<DGCategorieItem ID=" + quote + Prog_Cat.ToString() + quote + ">";
                                catXml = catXml + "<DesSintetica>" + cat + "</DesSintetica>";
                                catXml = catXml + "<DesEstesa>" + cat + "</DesEstesa>";
                                catXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                catXml = catXml + "<Codice>ArchVISION RP - " + Prog_Cat.ToString() + "</Codice>";
                                catXml += "</DGCategorieItem>";
                                Prog_Cat++;
                            }
                        }

                        if (KernelDichiarazioni.Dichiarazioni_Globali.Sub_Categorie_Da_Parametro_Piano)
                        {
                            if (subCat != "" && subCat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                            {
                                if (subCatXml.IndexOf("<DesSintetica>" + subCat + "</DesSintetica>") == -1)
                                {
                                    subCatXml = subCatXml + "<DGSubCategorieItem ID=" + quote + Prog_Sub_Cat.ToString() + quote + ">";
                                    subCatXml = subCatXml + "<DesSintetica>" + subCat + "</DesSintetica>";
                                    subCatXml = subCatXml + "<DesEstesa>" + subCat + "</DesEstesa>";
                                    subCatXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                    subCatXml = subCatXml + "<Codice>ArchVISION RP - " + Prog_Sub_Cat.ToString() + "</Codice>";
                                    subCatXml += "</DGSubCategorieItem>";
                                    Prog_Sub_Cat++;
                                }
                            }
                        }
                        else if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() == "N" && subCat != "" && subCat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                        {
                            if (subCatXml.IndexOf("<DesSintetica>" + subCat + "</DesSintetica>") == -1)
                            {
                                subCatXml = subCatXml + "<DGSubCategorieItem ID=" + quote + Prog_Sub_Cat.ToString() + quote + ">";
                                subCatXml = subCatXml + "<DesSintetica>" + subCat + "</DesSintetica>";
                                subCatXml = subCatXml + "<DesEstesa>" + subCat + "</DesEstesa>";
                                subCatXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                subCatXml = subCatXml + "<Codice>ArchVISION RP - " + Prog_Sub_Cat.ToString() + "</Codice>";
                                subCatXml += "</DGSubCategorieItem>";
                                Prog_Sub_Cat++;
                            }
                        }

                        // For each row, the category file is reread to find an item whose
                        // DesSintetica matches the row's value. A matching row then gets one
                        // level-combined entry per level. Reading the file once per row makes cost
                        // grow with rows × file lines.
                        if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() == "N")
                        {
                            // In type "N" with neither flag set, the category file is not scanned
                            // at all for this row.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.Categorie_Da_Parametro_Edificio || KernelDichiarazioni.Dichiarazioni_Globali.Sub_Categorie_Da_Parametro_Piano)
                            {
                                // A new reader is opened for each row, so each row's scan starts
                                // again at the top of the file.
                                reader = new StreamReader(catFile);
                                while ((line = reader.ReadLine()) != null)
                                {
                                    // Blank lines are skipped before trimming. A line of only
                                    // spaces is trimmed to "" and then fails the length test.
                                    if (line != "")
                                    {
                                        line = line.Trim();
                                        // Short lines are skipped using a column-index constant as
                                        // the length threshold.
                                        if (line.Length > IDX_COL_ESP_WBS_SUPER_CAT)
                                        {
                                            // The shared substring "categorieitem id=" selects all
                                            // three item kinds. In type "N" only the
                                            // super-category kind is acted on, so category and
                                            // sub-category items in the file are passed over.
                                            if (line.Trim().ToLower().IndexOf("categorieitem id=") > -1)
                                            {
                                                if (line.Trim().ToLower().IndexOf("<dgsupercategorieitem id=") > -1)
                                                {
                                                    // The file's DesSintetica is assumed to sit on the
                                                    // line right after the item tag. If the item tag is
                                                    // the last line, ReadLine returns null and Trim
                                                    // throws.
                                                    line = reader.ReadLine().Trim();
                                                    // The value is read fresh from the grid. The
                                                    // escaping and none-to-empty cleaning done earlier
                                                    // for this row do not affect this comparison.
                                                    superCat = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Riga_Esportata].Value.ToString();
                                                    // Both sides are upper-cased, so this match ignores
                                                    // case, unlike the duplicate check below.
                                                    if ("<DESSINTETICA>" + superCat.Trim().ToUpper() + "</DESSINTETICA>" == line.ToUpper())
                                                    {
                                                        // One entry is built per level. With levels "Piano
                                                        // terra" and "Piano 1" and value "Muri", the labels
                                                        // are "Piano terra - Sc: Muri" and "Piano 1 - Sc:
                                                        // Muri". In this branch the label is always
                                                        // level-combined, whatever Destinazione_Categoria
                                                        // says.
                                                        for (int level = 0; level < rrd.NPiani; level++)
                                                        {
                                                            superCat = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Riga_Esportata].Value.ToString();
                                                            if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                                                            {
                                                                if (superCat.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                                                                {
                                                                    // Under EscludiNessuna, the none marker collapses to
                                                                    // the bare escaped level name. That text is the same
                                                                    // for every row on that level, so only the first
                                                                    // such row adds an entry.
                                                                    superCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString());
                                                                }
                                                                else
                                                                {
                                                                    superCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - Sc: " + rrd.SostituisciAMP(superCat);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                superCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - Sc: " + rrd.SostituisciAMP(superCat);
                                                            }

                                                            // When the same grid value appears on many rows,
                                                            // only the first adds its labels. Later rows find
                                                            // them already present in the section.
                                                            if (superCatXml.IndexOf("<DesSintetica>" + superCat + "</DesSintetica>") == -1)
                                                            {
                                                                superCatXml = superCatXml + "<DGSuperCategorieItem ID=" + quote + Prog_Super_Cat.ToString() + quote + ">";
                                                                superCatXml = superCatXml + "<DesSintetica>" + superCat + "</DesSintetica>";
                                                                superCatXml = superCatXml + "<DesEstesa>" + superCat + "</DesEstesa>";
                                                                superCatXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                                                superCatXml = superCatXml + "<Codice>ArchVISION RP - " + Prog_Super_Cat.ToString() + "</Codice>";
                                                                superCatXml += "</DGSuperCategorieItem>";
                                                                Prog_Super_Cat++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // The reader is released before the next row reopens the file.
                                reader.Close();
                                reader.Dispose();
                            }
                        }
                        else
                        {
                            // Other export types scan all three item kinds. The level prefix is
                            // applied only to the section named by Destinazione_Categoria.
                            reader = new StreamReader(catFile);
                            while ((line = reader.ReadLine()) != null)
                            {
                                if (line != "")
                                {
                                    line = line.Trim();
                                    if (line.Length > IDX_COL_ESP_WBS_SUPER_CAT)
                                    {
                                        if (line.Trim().ToLower().IndexOf("categorieitem id=") > -1)
                                        {
                                            if (line.Trim().ToLower().IndexOf("<dgsupercategorieitem id=") > -1)
                                            {
                                                // After this read, line holds the DesSintetica text,
                                                // so the category and sub-category tests below look
                                                // at that line rather than at the tag. The three tag
                                                // tests cannot overlap, because their text differs
                                                // right after "<dg".
                                                line = reader.ReadLine().Trim();
                                                superCat = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Riga_Esportata].Value.ToString();
                                                // The grid value is trimmed and upper-cased, and so
                                                // is the whole trimmed file line. A match therefore
                                                // needs the DesSintetica element to stand alone on
                                                // its line.
                                                if ("<DESSINTETICA>" + superCat.Trim().ToUpper() + "</DESSINTETICA>" == line.ToUpper())
                                                {
                                                    for (int level = 0; level < rrd.NPiani; level++)
                                                    {
                                                        superCat = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Riga_Esportata].Value.ToString();
                                                        // Level prefixing applies only when the chosen
                                                        // destination is super-categories, singular or
                                                        // plural. Otherwise the raw value is tested and
                                                        // added as it is.
                                                        if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoSuper_Categorie || KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoSuper_Categoria)
                                                        {
                                                            if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                                                            {
                                                                if (superCat.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                                                                {
                                                                    superCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString());
                                                                }
                                                                else
                                                                {
                                                                    superCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - Sc: " + rrd.SostituisciAMP(superCat);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                superCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - Sc: " + rrd.SostituisciAMP(superCat);
                                                            }
                                                        }

                                                        if (superCatXml.IndexOf("<DesSintetica>" + superCat + "</DesSintetica>") == -1)
                                                        {
                                                            superCatXml = superCatXml + "<DGSuperCategorieItem ID=" + quote + Prog_Super_Cat.ToString() + quote + ">";
                                                            superCatXml = superCatXml + "<DesSintetica>" + superCat + "</DesSintetica>";
                                                            superCatXml = superCatXml + "<DesEstesa>" + superCat + "</DesEstesa>";
                                                            superCatXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                                            superCatXml = superCatXml + "<Codice>ArchVISION RP - " + Prog_Super_Cat.ToString() + "</Codice>";
                                                            superCatXml += "</DGSuperCategorieItem>";
                                                            Prog_Super_Cat++;
                                                        }
                                                    }
                                                }
                                            }

                                            // Category items follow the super-category logic,
                                            // using " - C: " as separator and TestoCategorie or
                                            // TestoCategoria as the destination names.
                                            if (line.Trim().ToLower().IndexOf("<dgcategorieitem id=") > -1)
                                            {
                                                // Reading the next line consumes it, so a category
                                                // item tag is never also tested against the
                                                // sub-category pattern.
                                                line = reader.ReadLine().Trim();
                                                cat = GridElenco[IDX_COL_ESP_WBS_CAT, Riga_Esportata].Value.ToString();
                                                if ("<DESSINTETICA>" + cat.Trim().ToUpper() + "</DESSINTETICA>" == line.ToUpper())
                                                {
                                                    for (int level = 0; level < rrd.NPiani; level++)
                                                    {
                                                        cat = GridElenco[IDX_COL_ESP_WBS_CAT, Riga_Esportata].Value.ToString();
                                                        if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoCategorie || KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoCategoria)
                                                        {
                                                            if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                                                            {
                                                                if (cat.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                                                                {
                                                                    cat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString());
                                                                }
                                                                else
                                                                {
                                                                    cat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - C: " + rrd.SostituisciAMP(cat);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                cat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - C: " + rrd.SostituisciAMP(cat);
                                                            }
                                                        }

                                                        if (catXml.IndexOf("<DesSintetica>" + cat + "</DesSintetica>") == -1)
                                                        {
                                                            catXml = catXml + "<DGCategorieItem ID=" + quote + Prog_Cat.ToString() + quote + ">";
                                                            catXml = catXml + "<DesSintetica>" + cat + "</DesSintetica>";
                                                            catXml = catXml + "<DesEstesa>" + cat + "</DesEstesa>";
                                                            catXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                                            catXml = catXml + "<Codice>ArchVISION RP - " + Prog_Cat.ToString() + "</Codice>";
                                                            catXml += "</DGCategorieItem>";
                                                            Prog_Cat++;
                                                        }
                                                    }
                                                }
                                            }

                                            // Sub-category items use " - Sb: " and the
                                            // sub-category destination names.
                                            if (line.Trim().ToLower().IndexOf("<dgsubcategorieitem id=") > -1)
                                            {
                                                line = reader.ReadLine().Trim();
                                                subCat = GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Riga_Esportata].Value.ToString();
                                                if ("<DESSINTETICA>" + subCat.Trim().ToUpper() + "</DESSINTETICA>" == line.ToUpper())
                                                {
                                                    for (int level = 0; level < rrd.NPiani; level++)
                                                    {
                                                        subCat = GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Riga_Esportata].Value.ToString();
                                                        if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoSub_Categorie || KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoSub_Categoria)
                                                        {
                                                            if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                                                            {
                                                                if (subCat.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                                                                {
                                                                    subCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString());
                                                                }
                                                                else
                                                                {
                                                                    subCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - Sb: " + rrd.SostituisciAMP(subCat);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                subCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - Sb: " + rrd.SostituisciAMP(subCat);
                                                            }
                                                        }

                                                        if (subCatXml.IndexOf("<DesSintetica>" + subCat + "</DesSintetica>") == -1)
                                                        {
                                                            subCatXml = subCatXml + "<DGSubCategorieItem ID=" + quote + Prog_Sub_Cat.ToString() + quote + ">";
                                                            subCatXml = subCatXml + "<DesSintetica>" + subCat + "</DesSintetica>";
                                                            subCatXml = subCatXml + "<DesEstesa>" + subCat + "</DesEstesa>";
                                                            subCatXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                                            subCatXml = subCatXml + "<Codice>ArchVISION RP - " + Prog_Sub_Cat.ToString() + "</Codice>";
                                                            subCatXml += "</DGSubCategorieItem>";
                                                            Prog_Sub_Cat++;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The reader is released before the next row reopens the file.
                            reader.Close();
                            reader.Dispose();
                        }

                        Ciclo_i++;
                    }

                    // Second pass: plain super-category values from every row, with no type or
                    // flag checks. The none marker is not filtered here, so it can become an entry
                    // of its own. An empty cell tests for "><", which appears in
                    // "<DataInit/><Durata/>" of any existing item. An empty value is therefore
                    // added only while the section has no item yet.
                    Ciclo_i = 0;
                    while (Ciclo_i < rowCount)
                    {
                        superCat = rrd.SostituisciAMP(GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Ciclo_i].Value.ToString());
                        // This fills the super-category list with every escaped grid value not yet
                        // present anywhere as a complete element text. The test ">" + value + "<"
                        // also matches DesEstesa or Codice content, so a value equal to one of
                        // those is skipped.
                        if (superCatXml.IndexOf(">" + superCat + "<") == -1)
                        {
                            superCatXml = superCatXml + "<DGSuperCategorieItem ID=" + quote + Prog_Super_Cat.ToString() + quote + ">";
                            superCatXml = superCatXml + "<DesSintetica>" + superCat + "</DesSintetica>";
                            superCatXml = superCatXml + "<DesEstesa>" + superCat + "</DesEstesa>";
                            superCatXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                            superCatXml = superCatXml + "<Codice>ArchVISION RP - " + Prog_Super_Cat.ToString() + "</Codice>";
                            superCatXml += "</DGSuperCategorieItem>";
                            Prog_Super_Cat++;
                        }

                        Ciclo_i++;
                    }

                    Ciclo_i = 0;
                    while (Ciclo_i < rowCount)
                    {
                        // For each row, a level-combined entry "level - Sc: value" is added for
                        // every level. With EscludiNessuna set, the none marker collapses to the
                        // bare level name. Existing entries are never duplicated, and each new one
                        // takes the next Prog_Super_Cat.
                        for (int level = 0; level < rrd.NPiani; level++)
                        {
                            // The value is reread for every level, because the previous iteration
                            // replaced superCat with a combined label.
                            superCat = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Ciclo_i].Value.ToString();
                            if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                            {
                                if (superCat.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                                {
                                    superCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString());
                                }
                                else
                                {
                                    superCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - Sc: " + rrd.SostituisciAMP(superCat);
                                }
                            }
                            else
                            {
                                superCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - Sc: " + rrd.SostituisciAMP(superCat);
                            }

                            // Entries compete on the same substring test as above. An entry named
                            // like an existing Codice or DesEstesa is not added.
                            if (superCatXml.IndexOf(">" + superCat + "<") == -1)
                            {
                                superCatXml = superCatXml + "<DGSuperCategorieItem ID=" + quote + Prog_Super_Cat.ToString() + quote + ">";
                                superCatXml = superCatXml + "<DesSintetica>" + superCat + "</DesSintetica>";
                                superCatXml = superCatXml + "<DesEstesa>" + superCat + "</DesEstesa>";
                                superCatXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                superCatXml = superCatXml + "<Codice>ArchVISION RP - " + Prog_Super_Cat.ToString() + "</Codice>";
                                superCatXml += "</DGSuperCategorieItem>";
                                Prog_Super_Cat++;
                            }
                        }

                        Ciclo_i++;
                    }

                    // Categories go through the same two passes: first the plain values, then the
                    // "level - C: value" labels. Numbering continues from wherever the first pass
                    // left Prog_Cat.
                    Ciclo_i = 0;
                    while (Ciclo_i < rowCount)
                    {
                        cat = rrd.SostituisciAMP(GridElenco[IDX_COL_ESP_WBS_CAT, Ciclo_i].Value.ToString());
                        if (catXml.IndexOf(">" + cat + "<") == -1)
                        {
                            catXml = catXml + "<DGCategorieItem ID=" + quote + Prog_Cat.ToString() + quote + ">";
                            catXml = catXml + "<DesSintetica>" + cat + "</DesSintetica>";
                            catXml = catXml + "<DesEstesa>" + cat + "</DesEstesa>";
                            catXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                            catXml = catXml + "<Codice>ArchVISION RP - " + Prog_Cat.ToString() + "</Codice>";
                            catXml += "</DGCategorieItem>";
                            Prog_Cat++;
                        }

                        Ciclo_i++;
                    }

                    // This builds the level-combined category labels per row and level, with the
                    // same none-marker handling as for super-categories.
                    Ciclo_i = 0;
                    while (Ciclo_i < rowCount)
                    {
                        for (int level = 0; level < rrd.NPiani; level++)
                        {
                            cat = GridElenco[IDX_COL_ESP_WBS_CAT, Ciclo_i].Value.ToString();
                            if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                            {
                                if (cat.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                                {
                                    cat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString());
                                }
                                else
                                {
                                    cat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - C: " + rrd.SostituisciAMP(cat);
                                }
                            }
                            else
                            {
                                cat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - C: " + rrd.SostituisciAMP(cat);
                            }

                            if (catXml.IndexOf(">" + cat + "<") == -1)
                            {
                                catXml = catXml + "<DGCategorieItem ID=" + quote + Prog_Cat.ToString() + quote + ">";
                                catXml = catXml + "<DesSintetica>" + cat + "</DesSintetica>";
                                catXml = catXml + "<DesEstesa>" + cat + "</DesEstesa>";
                                catXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                catXml = catXml + "<Codice>ArchVISION RP - " + Prog_Cat.ToString() + "</Codice>";
                                catXml += "</DGCategorieItem>";
                                Prog_Cat++;
                            }
                        }

                        Ciclo_i++;
                    }

                    // Sub-categories get the same two passes, using " - Sb: " labels and
                    // Prog_Sub_Cat.
                    Ciclo_i = 0;
                    while (Ciclo_i < rowCount)
                    {
                        subCat = rrd.SostituisciAMP(GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Ciclo_i].Value.ToString());
                        if (subCatXml.IndexOf(">" + subCat + "<") == -1)
                        {
                            subCatXml = subCatXml + "<DGSubCategorieItem ID=" + quote + Prog_Sub_Cat.ToString() + quote + ">";
                            subCatXml = subCatXml + "<DesSintetica>" + subCat + "</DesSintetica>";
                            subCatXml = subCatXml + "<DesEstesa>" + subCat + "</DesEstesa>";
                            subCatXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                            subCatXml = subCatXml + "<Codice>ArchVISION RP - " + Prog_Sub_Cat.ToString() + "</Codice>";
                            subCatXml += "</DGSubCategorieItem>";
                            Prog_Sub_Cat++;
                        }

                        Ciclo_i++;
                    }

                    Ciclo_i = 0;
                    while (Ciclo_i < rowCount)
                    {
                        for (int level = 0; level < rrd.NPiani; level++)
                        {
                            subCat = GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Ciclo_i].Value.ToString();
                            if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                            {
                                if (subCat.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                                {
                                    subCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString());
                                }
                                else
                                {
                                    subCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - Sb: " + rrd.SostituisciAMP(subCat);
                                }
                            }
                            else
                            {
                                subCat = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString()) + " - Sb: " + rrd.SostituisciAMP(subCat);
                            }

                            if (subCatXml.IndexOf(">" + subCat + "<") == -1)
                            {
                                subCatXml = subCatXml + "<DGSubCategorieItem ID=" + quote + Prog_Sub_Cat.ToString() + quote + ">";
                                subCatXml = subCatXml + "<DesSintetica>" + subCat + "</DesSintetica>";
                                subCatXml = subCatXml + "<DesEstesa>" + subCat + "</DesEstesa>";
                                subCatXml += "<DataInit/><Durata/><CodFase/><Percentuale/>";
                                subCatXml = subCatXml + "<Codice>ArchVISION RP - " + Prog_Sub_Cat.ToString() + "</Codice>";
                                subCatXml += "</DGSubCategorieItem>";
                                Prog_Sub_Cat++;
                            }
                        }

                        Ciclo_i++;
                    }

                    // The closing tags are added only now, after the file items and all grid
                    // passes have been appended.
                    superCatXml += "</PweDGSuperCategorie>";
                    catXml += "</PweDGCategorie>";
                    subCatXml += "</PweDGSubCategorie>";
                }
            }

            // Section order in the chapter block is fixed: super-categories, then categories, then
            // sub-categories.
            xml = superCatXml + catXml + subCatXml;
            // A section stays empty only when WBS handling is off. In that case the whole chapter
            // block is written empty rather than with partial sections.
            if (superCatXml == "" | catXml == "" | subCatXml == "")
            {
                xml = "<PweDGCapitoliCategorie></PweDGCapitoliCategorie>";
            }
            else
            {
                // The three sections are wrapped in fixed order. With WBS handling on they are
                // never empty strings, since each holds at least its opening tag.
                xml = "<PweDGCapitoliCategorie>" + xml + "</PweDGCapitoliCategorie>";
            }

            // This second write puts the chapter block inside the still-open PweDatiGenerali.
            writer.WriteLine(xml);
            // chaptersXml is kept because item IDs are later looked up by searching this text.
            // Entries and IDs written here must stay in the same shape for those lookups.
            chaptersXml = xml;
            // The WBS element is written only when both the multilevel flag and the Pro flag are
            // set. Otherwise no PweDGWBS element appears in the file.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs_Multilivello && KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro)
            {
                string wbsFile = "";
                if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("II"))
                {
                    wbsFile = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileWbs;
                }
                else
                {
                    wbsFile = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.wbs";
                }

                // Only an empty WBS element is written. The chosen WBS file name is not used
                // afterwards.
                xml = "<PweDGWBS></PweDGWBS>";
                // The empty WBS element follows the chapter block directly, still inside
                // PweDatiGenerali.
                writer.WriteLine(xml);
            }

            // The module values are fixed literals, written the same for every project. No setting
            // feeds them.
            xml = "<PweDGModuli><PweDGAnalisi><SpeseUtili>0</SpeseUtili><SpeseGenerali>14</SpeseGenerali><UtiliImpresa>10</UtiliImpresa><OneriAccessoriSc>0</OneriAccessoriSc><ConfQuantita>11.3|1</ConfQuantita></PweDGAnalisi></PweDGModuli>";
            writer.WriteLine(xml);
            // The number formats are built as width.decimals|flag. With NDecExp = 3, Lunghezza
            // becomes "8.3|0" and Quantita "10.3|1". Prices stay at 2 decimals regardless.
            xml = "<PweDGConfigurazione><PweDGConfigNumeri><Divisa>euro</Divisa><ConversioniIN>lire</ConversioniIN><FattoreConversione>1936.27</FattoreConversione><Cambio>1</Cambio><PartiUguali>8." + KernelDichiarazioni.Dichiarazioni_Globali.NDecExp.ToString() + "|0</PartiUguali><Lunghezza>8." + KernelDichiarazioni.Dichiarazioni_Globali.NDecExp.ToString() + "|0</Lunghezza><Larghezza>9." + KernelDichiarazioni.Dichiarazioni_Globali.NDecExp.ToString() + "|0</Larghezza><HPeso>9." + KernelDichiarazioni.Dichiarazioni_Globali.NDecExp.ToString() + "|0</HPeso><Quantita>10." + KernelDichiarazioni.Dichiarazioni_Globali.NDecExp.ToString() + "|1</Quantita><Prezzi>10.2|1</Prezzi><PrezziTotale>14.2|1</PrezziTotale><ConvPrezzi>11.0|1</ConvPrezzi><ConvPrezziTotale>15.0|1</ConvPrezziTotale><IncidenzaPercentuale>7.3|0</IncidenzaPercentuale><Aliquote>7.3|0</Aliquote></PweDGConfigNumeri></PweDGConfigurazione>";
            // Closing the general-data element here ends the header. The price list and items are
            // written after it.
            xml += "</PweDatiGenerali>";
            // This write holds the number configuration followed by the closing PweDatiGenerali
            // tag.
            writer.WriteLine(xml);
            // PweMisurazioni opens here and closes in the last write together with the items.
            // PweElencoPrezzi is closed when the stored price-list text is written.
            xml = "<PweMisurazioni><PweElencoPrezzi>";
            // Starting from "" means the first row opens a price entry unless its tariff cell is
            // itself empty. In that case the row adds nothing.
            currentTariff = "";
            // Rows are re-sorted before the price list so that rows sharing a tariff in column 3
            // are adjacent. A price entry is emitted only when the tariff changes, so unsorted
            // rows could repeat an entry.
            OrdinamentoPersonalizzato("D");
            Riga_Esportata = 1;
            // Rows are walked in the order just set. Only the first row of each run of equal
            // tariffs writes an entry.
            for (epRow = 0; epRow < rowCount; epRow++)
            {
                Riga_Esportata = epRow;
                // The comparison is exact and case-sensitive, so "A.01" and "a.01" produce two
                // entries even when they sit next to each other.
                if (currentTariff != GridElenco[3, Riga_Esportata].Value.ToString())
                {
                    // The tariff is remembered so that following rows with the same value are
                    // skipped.
                    currentTariff = GridElenco[3, Riga_Esportata].Value.ToString();
                    // The entry ID is the tariff's index in TblEP, and the same index is used to
                    // read its fields. ProgEP is left one past it.
                    epId = KernelDichiarazioni.Dichiarazioni_Globali.TrovaEPTariffa(currentTariff);
                    ProgEP = epId + 1L;
                    // This ID has a space before '>', unlike the category items. The category ID
                    // slicing is not applied to price entries.
                    xml = xml + "<EPItem ID=\"" + epId.ToString() + "\" >";
                    // TipoEP is always "0" for entries written here.
                    string tipoEp = "0";
                    // Tariffa is copied from the TblEP record rather than from the grid cell, and
                    // Articolo is written as an empty element.
                    xml = xml + "<TipoEP>" + tipoEp + "</TipoEP><Tariffa>" + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[epId].Tariffa + "</Tariffa><Articolo/>";
                    // Each description goes through TestSTR and then SostituisciAMP, and the
                    // licence prefix is put in front only after that step.
                    string shortDesc = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(KernelDichiarazioni.Dichiarazioni_Globali.TblEP[epId].DesSintetica));
                    // The licence prefix is added to each description, so trial, dealer and
                    // education files carry their label in every price entry.
                    shortDesc = licencePrefix + shortDesc;
                    string longDesc = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(KernelDichiarazioni.Dichiarazioni_Globali.TblEP[epId].DesEstesa));
                    longDesc = licencePrefix + longDesc;
                    string briefDesc = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(KernelDichiarazioni.Dichiarazioni_Globali.TblEP[epId].DesBreve));
                    briefDesc = licencePrefix + briefDesc;
                    // The descriptions are written in the order DesRidotta, DesBreve, DesEstesa.
                    // DesRidotta carries the DesSintetica text of the record.
                    xml = xml + "<DesRidotta>" + shortDesc + "</DesRidotta>";
                    xml = xml + "<DesBreve>" + briefDesc + "</DesBreve>";
                    xml = xml + "<DesEstesa>" + longDesc + "</DesEstesa>";
                    // UnMisura gets the same TestSTR and escaping as the descriptions, but no
                    // licence prefix.
                    xml = xml + "<UnMisura>" + rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TestSTR(KernelDichiarazioni.Dichiarazioni_Globali.TblEP[epId].UnMisura)) + "</UnMisura>";
                    // Decimal commas become points because the file stores prices with '.'
                    // whatever the Windows locale.
                    string price = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblEP[epId].Prezzo1.Replace(",", "."));
                    // Only the price slot named by Prezzo_CME is filled and the other four are
                    // left empty. An unrecognised name writes no price tags at all.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Valorizza)
                    {
                        // The five checks are independent ifs, but Prezzo_CME can equal only one
                        // of these names, so at most one price block is appended.
                        if (KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_CME == "Prezzo1")
                        {
                            // The price goes into slot 1 and the other four slots are written
                            // empty. The other branches differ only in which slot is filled.
                            xml = xml + "<Prezzo1>" + price + "</Prezzo1><Prezzo2></Prezzo2><Prezzo3></Prezzo3><Prezzo4></Prezzo4><Prezzo5></Prezzo5>";
                        }

                        if (KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_CME == "Prezzo2")
                        {
                            xml = xml + "<Prezzo1></Prezzo1><Prezzo2>" + price + "</Prezzo2><Prezzo3></Prezzo3><Prezzo4></Prezzo4><Prezzo5></Prezzo5>";
                        }

                        if (KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_CME == "Prezzo3")
                        {
                            xml = xml + "<Prezzo1></Prezzo1><Prezzo2></Prezzo2><Prezzo3>" + price + "</Prezzo3><Prezzo4></Prezzo4><Prezzo5></Prezzo5>";
                        }

                        if (KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_CME == "Prezzo4")
                        {
                            xml = xml + "<Prezzo1></Prezzo1><Prezzo2></Prezzo2><Prezzo3></Prezzo3><Prezzo4>" + price + "</Prezzo4><Prezzo5></Prezzo5>";
                        }

                        if (KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_CME == "Prezzo5")
                        {
                            xml = xml + "<Prezzo1></Prezzo1><Prezzo2></Prezzo2><Prezzo3></Prezzo3><Prezzo4></Prezzo4><Prezzo5>" + price + "</Prezzo5>";
                        }
                    }
                    else
                    {
                        // With Valorizza off, all five price slots are written empty, so the entry
                        // carries no price at all.
                        xml += "<Prezzo1></Prezzo1><Prezzo2></Prezzo2><Prezzo3></Prezzo3><Prezzo4></Prezzo4><Prezzo5></Prezzo5>";
                    }

                    // Price entries are not linked to any chapter item: all three chapter IDs are
                    // written as 0.
                    xml += "<IDSpCap>0</IDSpCap><IDCap>0</IDCap><IDSbCap>0</IDSbCap>";
                    // The closing tag is added only if the text does not already end with it. The
                    // check after the loop closes an empty list, where only the opening tags
                    // exist.
                    if (xml.Substring(xml.Length - 9) != "</EPItem>")
                    {
                        xml += "</EPItem>";
                    }
                }
            }

            // With no rows, xml ends in "<PweElencoPrezzi>" and gets a lone "</EPItem>" here. With
            // one or more rows the last entry is already closed and nothing is added.
            if (xml.Substring(xml.Length - 9) != "</EPItem>")
            {
                xml += "</EPItem>";
            }

            // The price list is held back and written only after the items are built. The item
            // loop may still need the grid in its current order.
            priceListXml = xml;
            // The working strings are reset, so the sort-key pass starts without values left over
            // from the WBS passes.
            xml = "";
            superCat = "";
            cat = "";
            subCat = "";
            wbsCode = "";
            tail = "";
            superCatId = "";
            catId = "";
            subCatId = "";
            superCatLabel = "";
            catLabel = "";
            subCatLabel = "";
            pos = 0;
            // itemCounter starts at 1 and is passed to every item call.
            itemCounter = 1;
            // The default ordering is applied only when no custom ordering file exists. The same
            // rule appears at every sort point.
            if (!File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
            {
                // A second default sort, run before the sort keys are computed.
                OrdinaGridElenco_IdOrd("A", "D");
            }

            // This pass only builds and stores a sort key for each row. It writes nothing to the
            // file.
            Ciclo_i = 0;
            while (Ciclo_i < rowCount)
            {
                Riga_Esportata = Ciclo_i;
                superCat = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Riga_Esportata].Value.ToString();
                // Unlike the WBS passes, type "N" keeps the none marker as the localized marker
                // text here. Other types empty it, and non-marker values are escaped.
                if (superCat != "")
                {
                    if (superCat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                    {
                        superCat = rrd.SostituisciAMP(superCat);
                    }
                    else if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                    {
                        superCat = "";
                    }
                    else
                    {
                        superCat = Kernel_Lingua.cl.Str(1155);
                    }
                }

                cat = GridElenco[IDX_COL_ESP_WBS_CAT, Riga_Esportata].Value.ToString();
                if (cat != "")
                {
                    if (cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                    {
                        cat = rrd.SostituisciAMP(cat);
                    }
                    else if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                    {
                        cat = "";
                    }
                    else
                    {
                        cat = Kernel_Lingua.cl.Str(1155);
                    }
                }

                subCat = GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Riga_Esportata].Value.ToString();
                if (subCat != "")
                {
                    if (subCat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                    {
                        subCat = rrd.SostituisciAMP(subCat);
                    }
                    else if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                    {
                        subCat = "";
                    }
                    else
                    {
                        subCat = Kernel_Lingua.cl.Str(1155);
                    }
                }

                wbsCode = GridElenco[IDX_COL_ESP_CODICE_WBS, Riga_Esportata].Value.ToString();
                // Trimming means a code made only of spaces counts as empty and adds nothing to
                // the key.
                wbsCode = wbsCode.Trim();
                string sortKey = "";
                // The sort key starts with the tariff in column 3. WBS levels and the WBS code are
                // appended only when present, and items are later ordered by this key.
                if (!KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs)
                {
                    if (wbsCode != "")
                    {
                        // With WBS handling off, tariff "A.01" and code "W1" give "A.01 W1".
                        // Without a code the key is just "A.01".
                        sortKey = GridElenco[3, Riga_Esportata].Value.ToString() + " " + wbsCode;
                    }
                    else
                    {
                        sortKey = GridElenco[3, Riga_Esportata].Value.ToString();
                    }
                }
                else if (wbsCode != "")
                {
                    // With WBS on, tariff "A.01", super "Muri", an empty category, sub "Int" and
                    // code "W1" give "A.01 Muri  Int W1". There are two spaces where the empty
                    // category sits.
                    sortKey = GridElenco[3, Riga_Esportata].Value.ToString() + " " + superCat + " " + cat + " " + subCat + " " + wbsCode;
                }
                else
                {
                    sortKey = GridElenco[3, Riga_Esportata].Value.ToString() + " " + superCat + " " + cat + " " + subCat;
                }

                if (File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
                {
                    // With a custom ordering file, the row's ordering value is appended last, so
                    // it only breaks ties among identical tariff and WBS keys.
                    if (GridElenco[IDX_COL_ESP_RIGOVAL_ORD, Riga_Esportata] != null)
                    {
                        // The ordering value is added after one space. With the key above and
                        // ordering value 3, the result is "A.01 Muri  Int W1 3".
                        sortKey = sortKey + " " + GridElenco[IDX_COL_ESP_RIGOVAL_ORD, Riga_Esportata].Value.ToString();
                    }
                }

                // The key is written into the grid's ordering column, replacing any key that row
                // held before.
                GridElenco[IDX_COL_ESP_ORDINAMENTO, Riga_Esportata].Value = sortKey;
                Ciclo_i++;
            }

            // The items string starts here. Every GestisciVoceDiComputo result is appended to it,
            // and it is written only after the price list.
            xml = "<PweVociComputo>";
            // The row count is read again because ordering may have changed the grid since the
            // start.
            rowCount = GridElenco.Rows.Count;
            // With no levels and no custom ordering file, one more default sort is applied before
            // items are emitted.
            if (rrd.NPiani == 0 && !File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
            {
                OrdinaGridElenco_IdOrd("A", "E");
            }

            Ciclo_i = 0;
            // Main item loop. For each row, the WBS values are cleaned as in the sort-key pass,
            // the row's level is read, the three chapter IDs are resolved, and one item is
            // appended to xml.
            while (Ciclo_i < rowCount)
            {
                Riga_Esportata = Ciclo_i;
                // The IDs are reset to "0" for every row, so a row whose lookups fail does not
                // inherit the IDs of the row before.
                superCatId = "0";
                catId = "0";
                subCatId = "0";
                // This is the same cleaning as in the sort-key pass: type "N" keeps the none
                // marker as marker text, other types empty it, and all other values are escaped.
                superCat = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Riga_Esportata].Value.ToString();
                if (superCat != "")
                {
                    if (superCat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                    {
                        superCat = rrd.SostituisciAMP(superCat);
                    }
                    else if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                    {
                        superCat = "";
                    }
                    else
                    {
                        superCat = Kernel_Lingua.cl.Str(1155);
                    }
                }

                cat = GridElenco[IDX_COL_ESP_WBS_CAT, Riga_Esportata].Value.ToString();
                if (cat != "")
                {
                    if (cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                    {
                        cat = rrd.SostituisciAMP(cat);
                    }
                    else if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                    {
                        cat = "";
                    }
                    else
                    {
                        cat = Kernel_Lingua.cl.Str(1155);
                    }
                }

                subCat = GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Riga_Esportata].Value.ToString();
                if (subCat != "")
                {
                    if (subCat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                    {
                        subCat = rrd.SostituisciAMP(subCat);
                    }
                    else if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                    {
                        subCat = "";
                    }
                    else
                    {
                        subCat = Kernel_Lingua.cl.Str(1155);
                    }
                }

                string rowLevel = GridElenco[IDX_COL_ESP_PIANO, Riga_Esportata].Value.ToString();
                // Only the Italian prefix is stripped here. The level table itself had every
                // language prefix removed at the start, so rows carrying another prefix will not
                // match any level.
                rowLevel = rowLevel.Replace("Livello:", "").Trim().ToLower();
                // The value is read and discarded. The call still throws if that cell's value is
                // null.
                GridElenco[8, Riga_Esportata].Value.ToString();
                // The trimmed WBS code is passed unchanged to the item builder.
                wbsCode = GridElenco[IDX_COL_ESP_CODICE_WBS, Riga_Esportata].Value.ToString();
                wbsCode = wbsCode.Trim();
                // levelLabel holds the escaped name of the level currently being tested in the
                // loops below.
                string levelLabel = "";
                // Without levels there is nothing to combine. The plain values are looked up
                // directly, and the item is emitted with "A" as the last argument.
                if (rrd.NPiani == 0)
                {
                    superCatLabel = superCat;
                    catLabel = cat;
                    subCatLabel = subCat;
                    string superSection = "";
                    string catSection = "";
                    string subSection = "";
                    superCatId = "0";
                    try
                    {
                        // Each lookup cuts out one section and finds the first DesSintetica in it
                        // equal to the trimmed value. It then takes the nearest item tag before
                        // that match.
                        pos = chaptersXml.IndexOf("<PweDGSuperCategorie>");
                        if (pos > -1)
                        {
                            superSection = chaptersXml.Substring(pos + IDX_COL_ESP_WBS_SUPER_CAT);
                            pos = superSection.IndexOf("</PweDGSuperCategorie>");
                            if (pos > -1)
                            {
                                superSection = superSection.Substring(0, pos - IDX_COL_ESP_WBS_SUB_CAT);
                                // The super-category is found by its exact trimmed, escaped text.
                                // A missing match leaves the ID at "0", and any slicing error is
                                // swallowed, which also leaves "0".
                                pos = superSection.IndexOf("<DesSintetica>" + superCat.Trim() + "</DesSintetica>");
                                if (pos > -1)
                                {
                                    superSection = superSection.Substring(0, pos);
                                    pos = superSection.LastIndexOf("<DGSuperCategorieItem ID=");
                                    if (pos > -1)
                                    {
                                        superSection = superSection.Substring(pos + IDX_COL_ESP_PUVAL_ORD);
                                        // This ID slice uses offsets held in column-index
                                        // constants rather than in the tag length. The ID returned
                                        // depends on those constant values.
                                        superCatId = superSection.Substring(0, superSection.IndexOf(">") - 1);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // catId is set to "0" again before its own try block, so a failure in the
                    // super-category lookup does not affect it.
                    catId = "0";
                    try
                    {
                        pos = chaptersXml.IndexOf("<PweDGCategorie>");
                        if (pos > -1)
                        {
                            catSection = chaptersXml.Substring(pos + IDX_COL_ESP_ALTVAR);
                            pos = catSection.IndexOf("</PweDGCategorie>");
                            if (pos > -1)
                            {
                                catSection = catSection.Substring(0, pos - IDX_COL_ESP_NEG);
                                pos = catSection.IndexOf("<DesSintetica>" + cat.Trim() + "</DesSintetica>");
                                if (pos > -1)
                                {
                                    catSection = catSection.Substring(0, pos);
                                    pos = catSection.LastIndexOf("<DGCategorieItem ID=");
                                    if (pos > -1)
                                    {
                                        catSection = catSection.Substring(pos + IDX_COL_ESP_WBS_SUPER_CAT);
                                        catId = catSection.Substring(0, catSection.IndexOf(">") - 1);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // The sub-category lookup also starts from "0" and runs in its own try block,
                    // independent of the two lookups before it.
                    subCatId = "0";
                    try
                    {
                        pos = chaptersXml.IndexOf("<PweDGSubCategorie>");
                        if (pos > -1)
                        {
                            subSection = chaptersXml.Substring(pos + IDX_COL_ESP_PROGMIS);
                            pos = subSection.IndexOf("</PweDGSubCategorie>");
                            if (pos > -1)
                            {
                                subSection = subSection.Substring(0, pos - IDX_COL_ESP_WBS_SUPER_CAT);
                                pos = subSection.IndexOf("<DesSintetica>" + subCat.Trim() + "</DesSintetica>");
                                if (pos > -1)
                                {
                                    subSection = subSection.Substring(0, pos);
                                    pos = subSection.LastIndexOf("<DGSubCategorieItem ID=");
                                    if (pos > -1)
                                    {
                                        subSection = subSection.Substring(pos + IDX_COL_ESP_ORDINAMENTO);
                                        subCatId = subSection.Substring(0, subSection.IndexOf(">") - 1);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // When there are no levels, IDs come only from the plain section search above.
                    // Each lookup falls back to "0" if its tag is absent or a slice throws.
                    xml += GestisciVoceDiComputo(superCatId, catId, subCatId, dateText, itemCounter, catFile, licencePrefix, Riga_Esportata, wbsCode, "A");
                }
                else
                {
                    // Three separate level loops follow, one per section. Each loop stops early
                    // once its own ID is found, so they cannot share a single loop.
                    for (int level = 0; level < rrd.NPiani; level++)
                    {
                        levelLabel = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString());
                        // A row is tied to a level by case-insensitive comparison of the escaped
                        // level name with the row's level text. Names that differ only after
                        // escaping will not match.
                        if (levelLabel.Trim().ToLower() == rowLevel.Trim().ToLower())
                        {
                            // A non-empty value gives "level - Sc: value", or just the level name
                            // when EscludiNessuna is set and the value is the none marker. An
                            // empty value gives the bare level name under EscludiNessuna, and
                            // otherwise "level - Sc: " followed by the marker text. Example:
                            // "Piano 1", an empty value and EscludiNessuna off give "Piano 1 - Sc:
                            // " plus the marker.
                            if (superCat != "")
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                                {
                                    if (superCat.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                                    {
                                        superCatLabel = levelLabel;
                                    }
                                    else
                                    {
                                        superCatLabel = levelLabel + " - Sc: " + rrd.SostituisciAMP(superCat);
                                    }
                                }
                                else
                                {
                                    superCatLabel = levelLabel + " - Sc: " + rrd.SostituisciAMP(superCat);
                                }
                            }
                            else
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                                {
                                    superCatLabel = levelLabel;
                                }
                                else
                                {
                                    superCatLabel = levelLabel + " - Sc: " + Kernel_Lingua.cl.Str(1155);
                                }
                            }

                            // Labels are trimmed so they compare equal to the trimmed names stored
                            // in the chapter block.
                            superCatLabel = superCatLabel.Trim();
                            // Export types other than "N" choose between the level-combined label
                            // and the plain value according to Destinazione_Categoria.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoSuper_Categorie || KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoSuper_Categoria)
                                {
                                    // In this branch the lookup is limited to the text from the
                                    // super-category section onward. A label matches only as a
                                    // full DesSintetica value, which combines level and category,
                                    // such as "Piano terra - Sc: Muri".
                                    tail = chaptersXml.Substring(Math.Max(0, chaptersXml.IndexOf("<PweDGSuperCategorie>")));
                                    pos = tail.IndexOf("<DesSintetica>" + superCatLabel + "</DesSintetica>");
                                    // The ID is reset before each attempt, so a level whose label
                                    // is not found leaves "0" rather than an older value.
                                    superCatId = "0";
                                    if (pos > -1)
                                    {
                                        // tail is cut just before the match, so LastIndexOf finds
                                        // the item tag that opens the matching item. The ID is
                                        // then sliced from the text right after that tag.
                                        tail = tail.Substring(0, pos);
                                        pos = tail.LastIndexOf("<DGSuperCategorieItem ID=");
                                        if (pos > -1)
                                        {
                                            tail = tail.Substring(pos + "<DGSuperCategorieItem ID=".Length);
                                            // The ID is read from text shaped like "5">, so the
                                            // slice starts at 1 and takes IndexOf(">") - 2
                                            // characters. With tail = "\"12\">..." the '>' sits at
                                            // 4, giving Substring(1, 2) = "12". Any change to how
                                            // the ID attribute is written above must keep this
                                            // shape.
                                            superCatId = tail.Substring(1, tail.IndexOf(">") - 2);
                                            // Pushing the index past NPiani ends the level loop at
                                            // the first level whose label matched and whose ID was
                                            // found. Later levels cannot then overwrite
                                            // superCatId.
                                            level = rrd.NPiani + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    // Outside the level-combined destination, the plain category
                                    // text is searched across the whole chapter block. The first
                                    // DesSintetica equal to it wins, even if it belongs to another
                                    // section.
                                    pos = chaptersXml.IndexOf("<DesSintetica>" + superCat.Trim() + "</DesSintetica>");
                                    superCatId = "0";
                                    if (pos > -1)
                                    {
                                        tail = chaptersXml.Substring(0, pos);
                                        pos = tail.LastIndexOf("<DGSuperCategorieItem ID=");
                                        if (pos > -1)
                                        {
                                            // The position found in the truncated tail is also a
                                            // valid offset into chaptersXml, because tail is a
                                            // prefix of it. That is why the slice is taken from
                                            // the full string here.
                                            tail = chaptersXml.Substring(pos + "<DGSuperCategorieItem ID=".Length);
                                            superCatId = tail.Substring(1, tail.IndexOf(">") - 2);
                                            level = rrd.NPiani + 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                pos = chaptersXml.IndexOf("<DesSintetica>" + superCat.Trim() + "</DesSintetica>");
                                superCatId = "0";
                                if (pos > -1)
                                {
                                    tail = chaptersXml.Substring(0, pos);
                                    pos = tail.LastIndexOf("<DGSuperCategorieItem ID=");
                                    if (pos > -1)
                                    {
                                        tail = chaptersXml.Substring(pos + "<DGSuperCategorieItem ID=".Length);
                                        superCatId = tail.Substring(1, tail.IndexOf(">") - 2);
                                        level = rrd.NPiani + 1;
                                    }
                                }
                            }
                        }
                    }

                    for (int level = 0; level < rrd.NPiani; level++)
                    {
                        levelLabel = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString());
                        // Unlike the super-category loop, this comparison does not trim rowLevel.
                        // rowLevel was already trimmed when it was built, so the result is the
                        // same.
                        if (levelLabel.Trim().ToLower() == rowLevel.ToLower())
                        {
                            // Category labels follow the super-category rules, using " - C: " as
                            // separator.
                            if (cat != "")
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                                {
                                    if (cat.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                                    {
                                        catLabel = levelLabel;
                                    }
                                    else
                                    {
                                        catLabel = levelLabel + " - C: " + rrd.SostituisciAMP(cat);
                                    }
                                }
                                else
                                {
                                    catLabel = levelLabel + " - C: " + rrd.SostituisciAMP(cat);
                                }
                            }
                            else
                            {
                                // With an empty category and EscludiNessuna set, the label is just
                                // the bare level name.
                                if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                                {
                                    catLabel = levelLabel;
                                }
                                else
                                {
                                    // This fallback writes a literal word. The super and sub
                                    // branches use the localized text Str(1155) instead.
                                    catLabel = levelLabel + " - C: Nessuna";
                                }
                            }

                            catLabel = catLabel.Trim();
                            if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoCategorie || KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoCategoria)
                                {
                                    // The search runs from the category section to the end of the
                                    // block, so super-category entries are outside the window.
                                    tail = chaptersXml.Substring(Math.Max(0, chaptersXml.IndexOf("<PweDGCategorie>")));
                                    pos = tail.IndexOf("<DesSintetica>" + catLabel + "</DesSintetica>");
                                    catId = "0";
                                    if (pos > -1)
                                    {
                                        tail = tail.Substring(0, pos);
                                        pos = tail.LastIndexOf("<DGCategorieItem ID=");
                                        if (pos > -1)
                                        {
                                            tail = tail.Substring(pos + "<DGCategorieItem ID=".Length);
                                            catId = tail.Substring(1, tail.IndexOf(">") - 2);
                                            level = rrd.NPiani + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    // The plain category text is searched over the whole chapter
                                    // block, as in the matching super-category branch.
                                    pos = chaptersXml.IndexOf("<DesSintetica>" + cat.Trim() + "</DesSintetica>");
                                    catId = "0";
                                    if (pos > -1)
                                    {
                                        tail = chaptersXml.Substring(0, pos);
                                        pos = tail.LastIndexOf("<DGCategorieItem ID=");
                                        if (pos > -1)
                                        {
                                            tail = chaptersXml.Substring(pos + "<DGCategorieItem ID=".Length);
                                            catId = tail.Substring(1, tail.IndexOf(">") - 2);
                                            level = rrd.NPiani + 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                pos = chaptersXml.IndexOf("<DesSintetica>" + cat.Trim() + "</DesSintetica>");
                                catId = "0";
                                if (pos > -1)
                                {
                                    tail = chaptersXml.Substring(0, pos);
                                    pos = tail.LastIndexOf("<DGCategorieItem ID=");
                                    if (pos > -1)
                                    {
                                        tail = chaptersXml.Substring(pos + "<DGCategorieItem ID=".Length);
                                        catId = tail.Substring(1, tail.IndexOf(">") - 2);
                                        level = rrd.NPiani + 1;
                                    }
                                }
                            }
                        }
                    }

                    // Sub-category labels and lookups follow the same pattern, using " - Sb: " as
                    // separator.
                    for (int level = 0; level < rrd.NPiani; level++)
                    {
                        levelLabel = rrd.SostituisciAMP(KernelDichiarazioni.Dichiarazioni_Globali.TblPiani[level].NomePiano.ToString());
                        if (levelLabel.Trim().ToLower() == rowLevel.ToLower())
                        {
                            if (subCat != "")
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                                {
                                    if (subCat.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                                    {
                                        subCatLabel = levelLabel;
                                    }
                                    else
                                    {
                                        subCatLabel = levelLabel + " - Sb: " + rrd.SostituisciAMP(subCat);
                                    }
                                }
                                else
                                {
                                    subCatLabel = levelLabel + " - Sb: " + rrd.SostituisciAMP(subCat);
                                }
                            }
                            else
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna)
                                {
                                    subCatLabel = levelLabel;
                                }
                                else
                                {
                                    subCatLabel = levelLabel + " - Sb: " + Kernel_Lingua.cl.Str(1155);
                                }
                            }

                            subCatLabel = subCatLabel.Trim();
                            if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoSub_Categorie || KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == Kernel_Lingua.cl.TestoSub_Categoria)
                                {
                                    // The window starts at the sub-category section, which is the
                                    // last one in the block, so only sub-category entries can
                                    // match.
                                    tail = chaptersXml.Substring(Math.Max(0, chaptersXml.IndexOf("<PweDGSubCategorie>")));
                                    pos = tail.IndexOf("<DesSintetica>" + subCatLabel + "</DesSintetica>");
                                    subCatId = "0";
                                    if (pos > -1)
                                    {
                                        tail = tail.Substring(0, pos);
                                        pos = tail.LastIndexOf("<DGSubCategorieItem ID=");
                                        if (pos > -1)
                                        {
                                            tail = tail.Substring(pos + "<DGSubCategorieItem ID=".Length);
                                            subCatId = tail.Substring(1, tail.IndexOf(">") - 2);
                                            level = rrd.NPiani + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    pos = chaptersXml.IndexOf("<DesSintetica>" + subCat.Trim() + "</DesSintetica>");
                                    subCatId = "0";
                                    if (pos > -1)
                                    {
                                        tail = chaptersXml.Substring(0, pos);
                                        pos = tail.LastIndexOf("<DGSubCategorieItem ID=");
                                        if (pos > -1)
                                        {
                                            tail = chaptersXml.Substring(pos + "<DGSubCategorieItem ID=".Length);
                                            subCatId = tail.Substring(1, tail.IndexOf(">") - 2);
                                            level = rrd.NPiani + 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                pos = chaptersXml.IndexOf("<DesSintetica>" + subCat.Trim() + "</DesSintetica>");
                                subCatId = "0";
                                if (pos > -1)
                                {
                                    tail = chaptersXml.Substring(0, pos);
                                    pos = tail.LastIndexOf("<DGSubCategorieItem ID=");
                                    if (pos > -1)
                                    {
                                        tail = chaptersXml.Substring(pos + "<DGSubCategorieItem ID=".Length);
                                        subCatId = tail.Substring(1, tail.IndexOf(">") - 2);
                                        level = rrd.NPiani + 1;
                                    }
                                }
                            }
                        }
                    }

                    // One computation item is emitted per row, with the IDs resolved for the row's
                    // level. itemCounter advances only on this path. On the no-level path above,
                    // every item gets the same counter value.
                    xml += GestisciVoceDiComputo(superCatId, catId, subCatId, dateText, itemCounter, catFile, licencePrefix, Riga_Esportata, wbsCode, "B");
                    itemCounter++;
                }

                Ciclo_i++;
            }

            // AvvisoFormatString is set elsewhere, presumably by the item builder, when numbers
            // did not format as expected. The user is offered the help PDF on the Windows
            // number-format setup.
            if (AvvisoFormatString)
            {
                // Only a Yes answer tries to open the help PDF. No goes straight on to the final
                // writes.
                if (MessageBox.Show(Kernel_Lingua.cl.Str(5008), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // The PDF path is built under the program folder. The same path is shown in
                    // the fallback message if opening fails.
                    string pdfPath = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Documentazione e informazioni generali in PDF\\Come risolvere il problema della configurazione del formato dei numeri internazionali in Windows.pdf";
                    try
                    {
                        // The PDF is opened through the PriMus OLE component after authorising its
                        // use. Any failure falls back to a message giving the PDF path.
                        PriMus.PriMusOLEConverter converter = new PriMus.PriMusOLEConverter();
                        string key = "<PRIMUS_OLE_KEY>";
                        // The authorisation call runs before the document is opened. An exception
                        // from either call lands in the catch below.
                        converter.OleSonoAutorizzatoAllUso("<PRIMUS_APP_ID>", key);
                        // The path is wrapped in double quotes because the folder and file names
                        // contain spaces.
                        converter.OleApriDocumento("\"" + pdfPath + "\"", false, Kernel_Lingua.cl.Str(334), 1, false);
                        converter = null;
                    }
                    catch
                    {
                        // The fallback message puts the PDF path after two line breaks, below the
                        // localized text.
                        MessageBox.Show(
                            Kernel_Lingua.cl.Str(159) + Environment.NewLine + Environment.NewLine + pdfPath,
                            Kernel_Lingua.cl.Str(100),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }

            // The price list goes out before the items, and the items close the measurement and
            // document elements. The file is valid only once both lines are written.
            writer.WriteLine(priceListXml + "</PweElencoPrezzi>");
            // The final write closes the items, the measurements and the root, in the reverse
            // order of their opening.
            xml += "</PweVociComputo></PweMisurazioni></PweDocumento>";
            writer.WriteLine(xml);
            // Close flushes and releases the file, which has to happen before the file is copied
            // or deleted below.
            writer.Close();
            // For office or 888SP output, the finished file is copied to a fixed temp name and the
            // original is removed. A later step uses the temp file and the path saved in the
            // registry.
            if (KernelDichiarazioni.Dichiarazioni_Globali.GeneraOffice | KernelDichiarazioni.Dichiarazioni_Globali.Genera888SP)
            {
                string tmpFile = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.Tmp";
                // Copy overwrites any existing temp file of the same name.
                File.Copy(NomeFileXPWE, tmpFile, true);
                // DoEvents lets pending interface messages run before the delete loop starts.
                Application.DoEvents();
                // Deletion is retried until the file is gone, and DoEvents keeps the form
                // responsive while another process holds it. The loop has no retry limit.
                while (File.Exists(NomeFileXPWE))
                {
                    Application.DoEvents();
                    try
                    {
                        // A failed delete is ignored and tried again on the next turn of the loop.
                        File.Delete(NomeFileXPWE);
                    }
                    catch
                    {
                    }

                    Application.DoEvents();
                }

                // The program path is stored in the registry under Cnf_Path so the next stage can
                // find the temp file.
                KernelDichiarazioni.Dichiarazioni_Globali.RkParametri.SetValue("Cnf_Path", KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path);
            }
        }
    }
}
