/*
 * Evaluates the formula text in the expression cells of GridElenco, in place and row by row,
 * advancing a progress bar with a different letter for each pass. A first pass splits the rows
 * into consecutive groups that share the column 0 value and records each group's first row, last
 * row and size in Agg, expanding @SQRT tokens as it goes; an exception there shows a detailed
 * error, clears the grid and blocks every later evaluation pass. The later passes replace @Count
 * with the group size and hand @SUM to RisolviFor with the group bounds. They then resolve each
 * row through either the _25 helpers or the AI_ helpers, chosen by Kernel_Precedente, and copy one
 * result across runs of identical neighbouring rows. Finally, when Ordinamento.xml exists under
 * Prg_Path, the results are copied into the _ORD columns with commas turned into dots.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {
        private void ComputaFormule(Form Frm_Status_Bar, ProgressBar StBar)
        {
            // StrP holds the rewritten text of one cell in the @Count pass and is reset before
            // each column is checked.
            string StrP;
            // ii is the row cursor for every pass; in the evaluation pass the run-copy step also
            // advances it inside the loop body.
            int ii;
            // z numbers the groups in Agg and starts at 1, so column 0 of Agg is never used.
            int z;
            // StrB receives each cell's text in the @SUM pass.
            string StrB;
            // kk is the first row, 0, for every pass.
            int kk;
            // Il is the index of the last row, Rows.Count - 1.
            int Il;
            // StrNTemp is the column 0 key of the group being built in the first pass.
            string StrNTemp;
            // Agg[0, z], Agg[1, z] and Agg[2, z] are the first row, last row and row count of
            // group z. With 100000 slots numbered from 1, a z past 99999 throws inside the try and
            // leads to the error branch.
            int[,] Agg = new int[3, 100000];
            // Err_Ind is set only by the catch and gates every later pass except the final copy to
            // the _ORD columns.
            bool Err_Ind = false;

            z = 1;


            // An empty first cell ends the method before anything is read or changed, including
            // the _ORD copy at the end.
            if (GridElenco[0, 0].Value == null) { return; }


            // Group 1 starts at row 0 with this key; its end and count set here are provisional
            // until the key changes or the last row is reached.
            StrNTemp = GridElenco[0, 0].Value.ToString();
            Agg[0, z] = 0;
            Agg[1, z] = 1;
            Agg[2, z] = 1;
            kk = 0;
            // Il is fixed here for the first three passes; the catch clears rows but the loops
            // still compare against this value.
            Il = GridElenco.Rows.Count - 1;

            // Grouping example with column 0 keys A, A, B, B, B in rows 0 to 4: at row 2 group 1
            // closes as rows 0 to 1 with count 2, and group 2 opens at row 2. At row 4, the last
            // row, group 2 ends at 3, moves to 4 because the key still matches, and gets count 3,
            // while a group 3 is opened at row 4 that the later passes never reach.
            for (ii = kk; ii <= Il; ii++)
            {
                KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "D");
                // Grouping and @SQRT expansion share one try, so a failure in either stops the
                // whole method's evaluation.
                try
                {
                    // Definizione inizio e fine delle operazioni
                    if (StrNTemp != GridElenco[0, ii].Value.ToString() | ii == GridElenco.Rows.Count - 1)
                    {
                        // A key change at row ii means the previous group ended at ii - 1.
                        Agg[1, z] = ii - 1;
                        // On the last row the current group is closed even when the key did not
                        // change, so the final group always gets an end and a count. With a single
                        // row, Il is 0: the end is first set to -1, then moved to 0, giving count
                        // 1.
                        if (ii == GridElenco.Rows.Count - 1)
                        {
                            // If the last row shares the current key it belongs to that group, so
                            // the end moves from ii - 1 to ii. If it differs, the last row forms
                            // its own one-row group, opened just below with count 1.
                            if (StrNTemp == GridElenco[0, ii].Value.ToString()) { Agg[1, z] = Agg[1, z] + 1; }
                        }
                        // The count is inclusive: rows 2 to 4 give 4 - 2 + 1 = 3.
                        Agg[2, z] = Agg[1, z] - Agg[0, z] + 1;
                        // The next group starts at the current row with a count of 1 until it is
                        // closed.
                        z = z + 1;
                        Agg[0, z] = ii;
                        Agg[1, z] = ii;
                        Agg[2, z] = 1;
                        // The key is taken from this row so the following rows compare against the
                        // new group.
                        StrNTemp = GridElenco[0, ii].Value.ToString();
                    }

                    // Correzione @SQRT prima dell'esecuzione
                    while (GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString().ToUpper().Contains("@SQRT"))
                    {
                        // The check upper-cases the text, so @sqrt or @Sqrt also keep the loop
                        // going. It ends only once SostituisciSQRT returns text without such a
                        // token.
                        GridElenco[IDX_COL_ESP_PUVAL, ii].Value = SostituisciSQRT(GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString());
                    }

                    // The same expansion runs on IDX_COL_ESP_LUNVAL, IDX_COL_ESP_LARVAL and column
                    // 16, before any @Count or @SUM work, so the later passes see expanded text.
                    while (GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString().ToUpper().Contains("@SQRT")) { GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = SostituisciSQRT(GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString()); }
                    while (GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString().ToUpper().Contains("@SQRT")) { GridElenco[IDX_COL_ESP_LARVAL, ii].Value = SostituisciSQRT(GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString()); }
                    while (GridElenco[16, ii].Value.ToString().ToUpper().Contains("@SQRT")) { GridElenco[16, ii].Value = SostituisciSQRT(GridElenco[16, ii].Value.ToString()); }
                }
                catch (Exception ex)
                {
                    // The column 2 text of the failing row is shown in full in the message and
                    // also used to build the id below.
                    string id2 = GridElenco[2, ii].Value.ToString();
                    if (id2.Contains("="))
                    {
                        // Only the text after the last "=" is kept, so "Name=123" gives "123".
                        id2 = id2.Substring(id2.LastIndexOf("=") + 1);
                        // The clipboard is replaced only when an "=" is present; otherwise it
                        // keeps its previous content.
                        Clipboard.Clear();
                        Clipboard.SetText(id2);
                    }


                    // The message lists, for the failing row, the text of columns 4 and 9,
                    // IDX_COL_ESP_LUNVAR, IDX_COL_ESP_LARVAL and column 16. It also gives the row
                    // index and the exception message, framed by strings from
                    // Kernel_Lingua.cl.Str.
                    string s1 = GridElenco[4, ii].Value.ToString();
                    string s2 = GridElenco[9, ii].Value.ToString();
                    string s3 = GridElenco[IDX_COL_ESP_LUNVAR, ii].Value.ToString();
                    string s4 = GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString();
                    string s5 = GridElenco[16, ii].Value.ToString();

                    // MessageBox.Show is modal with this form as owner, so the method waits here
                    // until the user closes the box.
                    MessageBox.Show(this, "Err. n° 38" + Environment.NewLine + Environment.NewLine +
                        Kernel_Lingua.cl.Str(349) + Environment.NewLine + Environment.NewLine + "'" + s1 + "'" + Environment.NewLine + Environment.NewLine +
                        Kernel_Lingua.cl.Str(350) + s2 + Environment.NewLine +
                          Kernel_Lingua.cl.Str(351) + s3 + Environment.NewLine +
                          Kernel_Lingua.cl.Str(352) + s4 + Environment.NewLine +
                          Kernel_Lingua.cl.Str(353) + s5 + Environment.NewLine + Environment.NewLine +
                          "Nome del Tipo e IdEnt Revit: " + GridElenco[2, ii].Value.ToString() + Environment.NewLine + Environment.NewLine +
                          "IdEnt Revit: " + id2 + " (Copiato negli appunti di Windows)" + Environment.NewLine + Environment.NewLine +
                          "Index (TblFrm): " + ii.ToString() + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(319) + Environment.NewLine + Environment.NewLine + ex.Message +
                          Environment.NewLine + Environment.NewLine + "Computi in Cloud" + Kernel_Lingua.cl.Str(354), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Clearing the rows discards every partial result, leaving an empty list
                    // rather than a half-evaluated one.
                    GridElenco.Rows.Clear();
                    // With Err_Ind set, the @Count, @SUM and evaluation passes below are skipped.
                    Err_Ind = true;
                    // ii is set to Il + 1 and the for increment moves it further, so the condition
                    // ii <= Il fails and no later row is touched.
                    ii = Il + 1;
                }
            }
            // The evaluation passes run only when the first pass finished without an exception.
            if (Err_Ind == false)
            {
                // z restarts at 1 so the group walk follows the rows from 0 upward again.
                z = 1;
                for (ii = kk; ii <= Il; ii++)
                {
                    KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "E");
                    // Groups are contiguous and in row order, so z moves on by one when the row
                    // passes the current group's end. For example, if group 1 ends at row 1, row 2
                    // moves z to 2.
                    if (ii > Agg[1, z]) { z++; }

                    // Risoluzione COUNT
                    StrP = "";

                    // The ToUpper check only decides whether the cell is rewritten; Replace itself
                    // matches the exact spelling "@Count".
                    if (GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString().ToUpper().Contains("@COUNT"))
                    {
                        // The size of the current group, Agg[2, z], goes through Tronca with
                        // NDecExp before insertion. For a row in a group of three, "@Count*2"
                        // becomes the Tronca text of 3 followed by "*2".
                        StrP = GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString().Replace("@Count", KernelDichiarazioni.Dichiarazioni_Globali.Tronca(Agg[2, z], KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString());
                        GridElenco[IDX_COL_ESP_PUVAL, ii].Value = StrP;
                    }
                    // StrP is cleared so a column that does not contain the token keeps its text
                    // untouched.
                    StrP = "";

                    if (GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString().ToUpper().Contains("@COUNT"))
                    {
                        StrP = GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString().Replace("@Count", KernelDichiarazioni.Dichiarazioni_Globali.Tronca(Agg[2, z], KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString());
                        GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = StrP;
                    }
                    StrP = "";

                    if (GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString().ToUpper().Contains("@COUNT"))
                    {
                        StrP = GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString().Replace("@Count", KernelDichiarazioni.Dichiarazioni_Globali.Tronca(Agg[2, z], KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString());
                        GridElenco[IDX_COL_ESP_LARVAL, ii].Value = StrP;
                    }
                    StrP = "";

                    // Column 16 gets the same @Count treatment as the other three expression
                    // columns.
                    if (GridElenco[16, ii].Value.ToString().ToUpper().Contains("@COUNT"))
                    {
                        StrP = GridElenco[16, ii].Value.ToString().Replace("@Count", KernelDichiarazioni.Dichiarazioni_Globali.Tronca(Agg[2, z], KernelDichiarazioni.Dichiarazioni_Globali.NDecExp).ToString());
                        GridElenco[16, ii].Value = StrP;
                    }
                }
                // The @SUM pass walks the groups again, with z starting at 1.
                z = 1;
                for (ii = kk; ii <= Il; ii++)
                {
                    KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "F");
                    if (ii > Agg[1, z]) { z++; }
                    // @SUM is handled after @Count, so any @Count inside a summed expression has
                    // already been replaced by the group size.
                    StrB = GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString();
                    if (StrB.ToUpper().Contains("@SUM"))
                    {
                        // RisolviFor receives the column and the first and last row of the current
                        // group, so a sum covers only rows that share the column 0 key. Its return
                        // value stays in StrB only until the next cell is read.
                        StrB = RisolviFor(StrB, IDX_COL_ESP_PUVAL, Agg[0, z], Agg[1, z], 1L);
                    }

                    StrB = GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString();
                    if (StrB.ToUpper().Contains("@SUM")) { StrB = RisolviFor(StrB, IDX_COL_ESP_LUNVAL, Agg[0, z], Agg[1, z], 1L); }
                    StrB = GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString();
                    if (StrB.ToUpper().Contains("@SUM")) { StrB = RisolviFor(StrB, IDX_COL_ESP_LARVAL, Agg[0, z], Agg[1, z], 1L); }
                    StrB = GridElenco[16, ii].Value.ToString();
                    // Each of the other three columns gets the same call with its own column
                    // index, so RisolviFor works on that column's rows.
                    if (StrB.ToUpper().Contains("@SUM")) { StrB = RisolviFor(StrB, 16, Agg[0, z], Agg[1, z], 1L); }
                }


                // exitloop drives the forward scan, jj is the row compared with ii, and kEnd is
                // the last row of a run of identical rows starting at ii.
                bool exitloop = true;
                int jj = 0;
                int kEnd = 0;
                // This pass evaluates each row and, for a run of identical rows, evaluates only
                // the first one and copies its result down.
                KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "G");
                for (ii = kk; ii <= Il; ii++)
                {
                    // kEnd equal to ii means no run, so the copy step at the end of the body does
                    // nothing for this row.
                    kEnd = ii;
                    // Runs are looked for only when the grid has more than three rows, and only
                    // from rows up to Il - 2. The last two rows never start a run, though row Il -
                    // 1 can end one.
                    if (Il > 2 & ii < Il - 1)
                    {
                        exitloop = true;
                        jj = ii + 1;
                        while (exitloop)
                        {
                            exitloop = false;
                            // Rows match when column 3 and all four expression texts are equal as
                            // strings, as they stand after the @Count and @SUM passes. Column 0 is
                            // not compared, so a run can cross a group boundary.
                            if (GridElenco[3, ii].Value.ToString() == GridElenco[3, jj].Value.ToString() &&
                                 GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString() == GridElenco[IDX_COL_ESP_PUVAL, jj].Value.ToString() &&
                                 GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString() == GridElenco[IDX_COL_ESP_LUNVAL, jj].Value.ToString() &&
                                 GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString() == GridElenco[IDX_COL_ESP_LARVAL, jj].Value.ToString() &&
                                 GridElenco[16, ii].Value.ToString() == GridElenco[16, jj].Value.ToString())
                            {
                                exitloop = true;
                                kEnd = jj;
                                jj++;
                            }
                            // jj is checked after it is advanced, so row Il is never compared and
                            // kEnd is at most Il - 1. With Il = 5 and rows 1 to 3 identical, rows
                            // 2 and 3 match, kEnd becomes 3, row 4 differs and the scan stops.
                            if (jj >= Il) { exitloop = false; }
                        }
                        KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "H");
                        // k is the row right after the run and is always a valid row, since kEnd
                        // is at most Il - 1. The copy loop at the end of this body leaves ii at
                        // kEnd + 1, and the for increment then moves it to kEnd + 2, so row k
                        // would never reach the main evaluation; it is evaluated here instead.
                        int k = kEnd + 1;
                        // Kernel_Precedente chooses between the _25 helpers and the AI_ helpers.
                        // This branch applies to row k the same steps the main evaluation applies
                        // to row ii.
                        if (kEnd > ii && KernelDichiarazioni.Dichiarazioni_Globali.Kernel_Precedente)
                        {
                            // Risoluzione espressioni numeriche
                            GridElenco[IDX_COL_ESP_PUVAL, k].Value = RisolviParentesi_25(GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString());
                            // RisolviParentesi_25 runs once per cell, then RisolviQuadre_25
                            // repeats until no "[" remains, and RCharExp_25 receives the result
                            // together with the column 2 text.
                            while (GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString().Contains("[")) { GridElenco[IDX_COL_ESP_PUVAL, k].Value = RisolviQuadre_25(GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString()); }
                            GridElenco[IDX_COL_ESP_PUVAL, k].Value = RCharExp_25(GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString(), GridElenco[2, k].Value.ToString());

                            GridElenco[IDX_COL_ESP_LUNVAL, k].Value = RisolviParentesi_25(GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString());
                            while (GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString().Contains("[")) { GridElenco[IDX_COL_ESP_LUNVAL, k].Value = RisolviQuadre_25(GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString()); }
                            GridElenco[IDX_COL_ESP_LUNVAL, k].Value = RCharExp_25(GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString(), GridElenco[2, k].Value.ToString());

                            GridElenco[IDX_COL_ESP_LARVAL, k].Value = RisolviParentesi_25(GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString());
                            while (GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString().Contains("[")) { GridElenco[IDX_COL_ESP_LARVAL, k].Value = RisolviQuadre_25(GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString()); }
                            GridElenco[IDX_COL_ESP_LARVAL, k].Value = RCharExp_25(GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString(), GridElenco[2, k].Value.ToString());

                            GridElenco[16, k].Value = RisolviParentesi_25(GridElenco[16, k].Value.ToString());
                            while (GridElenco[16, k].Value.ToString().Contains("[")) { GridElenco[16, k].Value = RisolviQuadre_25(GridElenco[16, k].Value.ToString()); }
                            GridElenco[16, k].Value = RCharExp_25(GridElenco[16, k].Value.ToString(), GridElenco[2, k].Value.ToString());

                            // @INT handling follows evaluation. The IDX_COL_ESP_ALTVAR flag
                            // decides it for column 16, which is handled first here although it
                            // was evaluated last.
                            if (GridElenco[IDX_COL_ESP_ALTVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                // The whole cell text is upper-cased, not only the removed token,
                                // and the result is trimmed.
                                GridElenco[16, k].Value = GridElenco[16, k].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                                // Scomponi_25 receives the column and row rather than the text,
                                // and is called for "[", "(", "*", "/", "+" and "-" in that order.
                                Scomponi_25(16, k, "[", true);
                                Scomponi_25(16, k, "(", true);
                                Scomponi_25(16, k, "*", true);
                                Scomponi_25(16, k, "/", true);
                                Scomponi_25(16, k, "+", true);
                                Scomponi_25(16, k, "-", true);
                                // The flag is read again after the Scomponi_25 calls, and
                                // SostituisciINT_32 rewrites the cell only if the flag still
                                // contains @INT.
                                if (GridElenco[IDX_COL_ESP_ALTVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                                {
                                    GridElenco[16, k].Value = SostituisciINT_32(GridElenco[16, k].Value.ToString());
                                }
                            }

                            // The same strip, split and SostituisciINT_32 sequence applies to
                            // IDX_COL_ESP_LARVAL, with IDX_COL_ESP_LARVAR as its flag.
                            if (GridElenco[IDX_COL_ESP_LARVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_LARVAL, k].Value = GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                                Scomponi_25(IDX_COL_ESP_LARVAL, k, "[", true);
                                Scomponi_25(IDX_COL_ESP_LARVAL, k, "(", true);
                                Scomponi_25(IDX_COL_ESP_LARVAL, k, "*", true);
                                Scomponi_25(IDX_COL_ESP_LARVAL, k, "/", true);
                                Scomponi_25(IDX_COL_ESP_LARVAL, k, "+", true);
                                Scomponi_25(IDX_COL_ESP_LARVAL, k, "-", true);
                                if (GridElenco[IDX_COL_ESP_LARVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                                {
                                    GridElenco[IDX_COL_ESP_LARVAL, k].Value = SostituisciINT_32(GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString());
                                }
                            }
                            // IDX_COL_ESP_LUNVAL follows, with IDX_COL_ESP_LUNVAR as its flag.
                            if (GridElenco[IDX_COL_ESP_LUNVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_LUNVAL, k].Value = GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                                Scomponi_25(IDX_COL_ESP_LUNVAL, k, "[", true);
                                Scomponi_25(IDX_COL_ESP_LUNVAL, k, "(", true);
                                Scomponi_25(IDX_COL_ESP_LUNVAL, k, "*", true);
                                Scomponi_25(IDX_COL_ESP_LUNVAL, k, "/", true);
                                Scomponi_25(IDX_COL_ESP_LUNVAL, k, "+", true);
                                Scomponi_25(IDX_COL_ESP_LUNVAL, k, "-", true);
                                if (GridElenco[IDX_COL_ESP_LUNVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                                {
                                    GridElenco[IDX_COL_ESP_LUNVAL, k].Value = SostituisciINT_32(GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString());
                                }
                            }
                            // IDX_COL_ESP_PUVAL comes last in the @INT stage and uses column 9 as
                            // its flag.
                            if (GridElenco[9, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_PUVAL, k].Value = GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                                Scomponi_25(IDX_COL_ESP_PUVAL, k, "[", true);
                                Scomponi_25(IDX_COL_ESP_PUVAL, k, "(", true);
                                Scomponi_25(IDX_COL_ESP_PUVAL, k, "*", true);
                                Scomponi_25(IDX_COL_ESP_PUVAL, k, "/", true);
                                Scomponi_25(IDX_COL_ESP_PUVAL, k, "+", true);
                                Scomponi_25(IDX_COL_ESP_PUVAL, k, "-", true);
                                if (GridElenco[9, k].Value.ToString().ToUpper().Contains("@INT"))
                                {
                                    GridElenco[IDX_COL_ESP_PUVAL, k].Value = SostituisciINT_32(GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString());
                                }
                            }
                        }
                        else if (kEnd > ii)
                        {
                            // In the AI_ branch, a flagged cell first goes through
                            // AI_SostituisciINT with "D". Every cell, flagged or not, then goes
                            // through AI_Risolutore and AI_RCharExp with the column 2 text, before
                            // the @INT strip and the AI_Scomponi steps below.
                            if (GridElenco[9, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_PUVAL, k].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString(), "D");
                            }
                            // AI_Risolutore takes the place of the parenthesis and bracket steps
                            // of the _25 branch.
                            GridElenco[IDX_COL_ESP_PUVAL, k].Value = AI_Risolutore(GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString());
                            GridElenco[IDX_COL_ESP_PUVAL, k].Value = AI_RCharExp(GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString(), GridElenco[2, k].Value.ToString());

                            if (GridElenco[IDX_COL_ESP_LUNVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_LUNVAL, k].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString(), "D");
                            }
                            GridElenco[IDX_COL_ESP_LUNVAL, k].Value = AI_Risolutore(GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString());
                            GridElenco[IDX_COL_ESP_LUNVAL, k].Value = AI_RCharExp(GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString(), GridElenco[2, k].Value.ToString());

                            if (GridElenco[IDX_COL_ESP_LARVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_LARVAL, k].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString(), "D");
                            }
                            GridElenco[IDX_COL_ESP_LARVAL, k].Value = AI_Risolutore(GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString());
                            GridElenco[IDX_COL_ESP_LARVAL, k].Value = AI_RCharExp(GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString(), GridElenco[2, k].Value.ToString());

                            // Column 16 is evaluated last in this first stage, matching the column
                            // order of the _25 branch.
                            if (GridElenco[IDX_COL_ESP_ALTVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[16, k].Value = AI_SostituisciINT(GridElenco[16, k].Value.ToString(), "D");
                            }
                            GridElenco[16, k].Value = AI_Risolutore(GridElenco[16, k].Value.ToString());
                            GridElenco[16, k].Value = AI_RCharExp(GridElenco[16, k].Value.ToString(), GridElenco[2, k].Value.ToString());

                            if (GridElenco[IDX_COL_ESP_ALTVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                // As in the _25 branch, the whole text is upper-cased when "@INT"
                                // is removed.
                                GridElenco[16, k].Value = GridElenco[16, k].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                                // AI_Scomponi is called with the same column, row and separator
                                // sequence as Scomponi_25.
                                AI_Scomponi(16, k, "[", true);
                                AI_Scomponi(16, k, "(", true);
                                AI_Scomponi(16, k, "*", true);
                                AI_Scomponi(16, k, "/", true);
                                AI_Scomponi(16, k, "+", true);
                                AI_Scomponi(16, k, "-", true);
                                if (GridElenco[IDX_COL_ESP_ALTVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                                {
                                    // The tag passed to AI_SostituisciINT differs per column and
                                    // per call site: E, F, G and H here, O, P, Q and R in the main
                                    // evaluation, and "D" for the earlier call.
                                    GridElenco[16, k].Value = AI_SostituisciINT(GridElenco[16, k].Value.ToString(), "E");
                                }
                            }
                            if (GridElenco[IDX_COL_ESP_LARVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_LARVAL, k].Value = GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                                AI_Scomponi(IDX_COL_ESP_LARVAL, k, "[", true);
                                AI_Scomponi(IDX_COL_ESP_LARVAL, k, "(", true);
                                AI_Scomponi(IDX_COL_ESP_LARVAL, k, "*", true);
                                AI_Scomponi(IDX_COL_ESP_LARVAL, k, "/", true);
                                AI_Scomponi(IDX_COL_ESP_LARVAL, k, "+", true);
                                AI_Scomponi(IDX_COL_ESP_LARVAL, k, "-", true);
                                if (GridElenco[IDX_COL_ESP_LARVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                                {
                                    GridElenco[IDX_COL_ESP_LARVAL, k].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_LARVAL, k].Value.ToString(), "F");
                                }
                            }
                            if (GridElenco[IDX_COL_ESP_LUNVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_LUNVAL, k].Value = GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                                AI_Scomponi(IDX_COL_ESP_LUNVAL, k, "[", true);
                                AI_Scomponi(IDX_COL_ESP_LUNVAL, k, "(", true);
                                AI_Scomponi(IDX_COL_ESP_LUNVAL, k, "*", true);
                                AI_Scomponi(IDX_COL_ESP_LUNVAL, k, "/", true);
                                AI_Scomponi(IDX_COL_ESP_LUNVAL, k, "+", true);
                                AI_Scomponi(IDX_COL_ESP_LUNVAL, k, "-", true);
                                if (GridElenco[IDX_COL_ESP_LUNVAR, k].Value.ToString().ToUpper().Contains("@INT"))
                                {
                                    GridElenco[IDX_COL_ESP_LUNVAL, k].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_LUNVAL, k].Value.ToString(), "G");
                                }
                            }
                            if (GridElenco[9, k].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_PUVAL, k].Value = GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                                AI_Scomponi(IDX_COL_ESP_PUVAL, k, "[", true);
                                AI_Scomponi(IDX_COL_ESP_PUVAL, k, "(", true);
                                AI_Scomponi(IDX_COL_ESP_PUVAL, k, "*", true);
                                AI_Scomponi(IDX_COL_ESP_PUVAL, k, "/", true);
                                AI_Scomponi(IDX_COL_ESP_PUVAL, k, "+", true);
                                AI_Scomponi(IDX_COL_ESP_PUVAL, k, "-", true);
                                if (GridElenco[9, k].Value.ToString().ToUpper().Contains("@INT"))
                                {
                                    GridElenco[IDX_COL_ESP_PUVAL, k].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_PUVAL, k].Value.ToString(), "H");
                                }
                            }
                        }
                    }
                    // Main evaluation of row ii. When a run was found, this is the run's first
                    // row, whose results are copied down below.
                    KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "I");

                    // The same steps as for row k above: bracket resolution, RCharExp_25 with
                    // column 2, then @INT handling for column 16, IDX_COL_ESP_LARVAL,
                    // IDX_COL_ESP_LUNVAL and IDX_COL_ESP_PUVAL, in that order.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Kernel_Precedente)
                    {
                        // Risoluzione espressioni numeriche
                        GridElenco[IDX_COL_ESP_PUVAL, ii].Value = RisolviParentesi_25(GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString());
                        // The "[" loop ends only when RisolviQuadre_25 returns text without "[".
                        while (GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString().Contains("[")) { GridElenco[IDX_COL_ESP_PUVAL, ii].Value = RisolviQuadre_25(GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString()); }
                        GridElenco[IDX_COL_ESP_PUVAL, ii].Value = RCharExp_25(GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString(), GridElenco[2, ii].Value.ToString());

                        GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = RisolviParentesi_25(GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString());
                        while (GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString().Contains("[")) { GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = RisolviQuadre_25(GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString()); }
                        GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = RCharExp_25(GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString(), GridElenco[2, ii].Value.ToString());

                        GridElenco[IDX_COL_ESP_LARVAL, ii].Value = RisolviParentesi_25(GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString());
                        while (GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString().Contains("[")) { GridElenco[IDX_COL_ESP_LARVAL, ii].Value = RisolviQuadre_25(GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString()); }
                        GridElenco[IDX_COL_ESP_LARVAL, ii].Value = RCharExp_25(GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString(), GridElenco[2, ii].Value.ToString());

                        GridElenco[16, ii].Value = RisolviParentesi_25(GridElenco[16, ii].Value.ToString());
                        while (GridElenco[16, ii].Value.ToString().Contains("[")) { GridElenco[16, ii].Value = RisolviQuadre_25(GridElenco[16, ii].Value.ToString()); }
                        GridElenco[16, ii].Value = RCharExp_25(GridElenco[16, ii].Value.ToString(), GridElenco[2, ii].Value.ToString());

                        // For column 16, the flag is taken from IDX_COL_ESP_ALTVAR.
                        if (GridElenco[IDX_COL_ESP_ALTVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[16, ii].Value = GridElenco[16, ii].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                            Scomponi_25(16, ii, "[", true);
                            Scomponi_25(16, ii, "(", true);
                            Scomponi_25(16, ii, "*", true);
                            Scomponi_25(16, ii, "/", true);
                            Scomponi_25(16, ii, "+", true);
                            Scomponi_25(16, ii, "-", true);
                            // SostituisciINT_32 rewrites the cell only if the flag still contains
                            // @INT after the Scomponi_25 calls.
                            if (GridElenco[IDX_COL_ESP_ALTVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[16, ii].Value = SostituisciINT_32(GridElenco[16, ii].Value.ToString());
                            }
                        }

                        if (GridElenco[IDX_COL_ESP_LARVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[IDX_COL_ESP_LARVAL, ii].Value = GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                            Scomponi_25(IDX_COL_ESP_LARVAL, ii, "[", true);
                            Scomponi_25(IDX_COL_ESP_LARVAL, ii, "(", true);
                            Scomponi_25(IDX_COL_ESP_LARVAL, ii, "*", true);
                            Scomponi_25(IDX_COL_ESP_LARVAL, ii, "/", true);
                            Scomponi_25(IDX_COL_ESP_LARVAL, ii, "+", true);
                            Scomponi_25(IDX_COL_ESP_LARVAL, ii, "-", true);
                            if (GridElenco[IDX_COL_ESP_LARVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_LARVAL, ii].Value = SostituisciINT_32(GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString());
                            }
                        }
                        if (GridElenco[IDX_COL_ESP_LUNVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                            Scomponi_25(IDX_COL_ESP_LUNVAL, ii, "[", true);
                            Scomponi_25(IDX_COL_ESP_LUNVAL, ii, "(", true);
                            Scomponi_25(IDX_COL_ESP_LUNVAL, ii, "*", true);
                            Scomponi_25(IDX_COL_ESP_LUNVAL, ii, "/", true);
                            Scomponi_25(IDX_COL_ESP_LUNVAL, ii, "+", true);
                            Scomponi_25(IDX_COL_ESP_LUNVAL, ii, "-", true);
                            if (GridElenco[IDX_COL_ESP_LUNVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = SostituisciINT_32(GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString());
                            }
                        }
                        // Column 9 is the flag for IDX_COL_ESP_PUVAL here as well.
                        if (GridElenco[9, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[IDX_COL_ESP_PUVAL, ii].Value = GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                            Scomponi_25(IDX_COL_ESP_PUVAL, ii, "[", true);
                            Scomponi_25(IDX_COL_ESP_PUVAL, ii, "(", true);
                            Scomponi_25(IDX_COL_ESP_PUVAL, ii, "*", true);
                            Scomponi_25(IDX_COL_ESP_PUVAL, ii, "/", true);
                            Scomponi_25(IDX_COL_ESP_PUVAL, ii, "+", true);
                            Scomponi_25(IDX_COL_ESP_PUVAL, ii, "-", true);
                            if (GridElenco[9, ii].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_PUVAL, ii].Value = SostituisciINT_32(GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString());
                            }
                        }
                    }
                    else
                    {
                        // AI_ path for row ii, used when Kernel_Precedente is false. Each column
                        // gets the optional "D" call, then AI_Risolutore and AI_RCharExp.
                        if (GridElenco[9, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[IDX_COL_ESP_PUVAL, ii].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString(), "D");
                        }
                        GridElenco[IDX_COL_ESP_PUVAL, ii].Value = AI_Risolutore(GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString());
                        GridElenco[IDX_COL_ESP_PUVAL, ii].Value = AI_RCharExp(GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString(), GridElenco[2, ii].Value.ToString());

                        if (GridElenco[IDX_COL_ESP_LUNVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString(), "D");
                        }
                        GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = AI_Risolutore(GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString());
                        GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = AI_RCharExp(GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString(), GridElenco[2, ii].Value.ToString());

                        if (GridElenco[IDX_COL_ESP_LARVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[IDX_COL_ESP_LARVAL, ii].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString(), "D");
                        }
                        GridElenco[IDX_COL_ESP_LARVAL, ii].Value = AI_Risolutore(GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString());
                        GridElenco[IDX_COL_ESP_LARVAL, ii].Value = AI_RCharExp(GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString(), GridElenco[2, ii].Value.ToString());

                        if (GridElenco[IDX_COL_ESP_ALTVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[16, ii].Value = AI_SostituisciINT(GridElenco[16, ii].Value.ToString(), "D");
                        }
                        GridElenco[16, ii].Value = AI_Risolutore(GridElenco[16, ii].Value.ToString());
                        GridElenco[16, ii].Value = AI_RCharExp(GridElenco[16, ii].Value.ToString(), GridElenco[2, ii].Value.ToString());

                        // The @INT stage runs in the order column 16, IDX_COL_ESP_LARVAL,
                        // IDX_COL_ESP_LUNVAL, IDX_COL_ESP_PUVAL.
                        if (GridElenco[IDX_COL_ESP_ALTVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[16, ii].Value = GridElenco[16, ii].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                            AI_Scomponi(16, ii, "[", true);
                            AI_Scomponi(16, ii, "(", true);
                            AI_Scomponi(16, ii, "*", true);
                            AI_Scomponi(16, ii, "/", true);
                            AI_Scomponi(16, ii, "+", true);
                            AI_Scomponi(16, ii, "-", true);
                            if (GridElenco[IDX_COL_ESP_ALTVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                // Tag "O" here, then "P", "Q" and "R" for the other three columns.
                                GridElenco[16, ii].Value = AI_SostituisciINT(GridElenco[16, ii].Value.ToString(), "O");
                            }
                        }
                        if (GridElenco[IDX_COL_ESP_LARVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[IDX_COL_ESP_LARVAL, ii].Value = GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                            AI_Scomponi(IDX_COL_ESP_LARVAL, ii, "[", true);
                            AI_Scomponi(IDX_COL_ESP_LARVAL, ii, "(", true);
                            AI_Scomponi(IDX_COL_ESP_LARVAL, ii, "*", true);
                            AI_Scomponi(IDX_COL_ESP_LARVAL, ii, "/", true);
                            AI_Scomponi(IDX_COL_ESP_LARVAL, ii, "+", true);
                            AI_Scomponi(IDX_COL_ESP_LARVAL, ii, "-", true);
                            if (GridElenco[IDX_COL_ESP_LARVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_LARVAL, ii].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString(), "P");
                            }
                        }
                        if (GridElenco[IDX_COL_ESP_LUNVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                            AI_Scomponi(IDX_COL_ESP_LUNVAL, ii, "[", true);
                            AI_Scomponi(IDX_COL_ESP_LUNVAL, ii, "(", true);
                            AI_Scomponi(IDX_COL_ESP_LUNVAL, ii, "*", true);
                            AI_Scomponi(IDX_COL_ESP_LUNVAL, ii, "/", true);
                            AI_Scomponi(IDX_COL_ESP_LUNVAL, ii, "+", true);
                            AI_Scomponi(IDX_COL_ESP_LUNVAL, ii, "-", true);
                            if (GridElenco[IDX_COL_ESP_LUNVAR, ii].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString(), "Q");
                            }
                        }

                        if (GridElenco[9, ii].Value.ToString().ToUpper().Contains("@INT"))
                        {
                            GridElenco[IDX_COL_ESP_PUVAL, ii].Value = GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString().ToUpper().Replace("@INT", "").Trim();
                            AI_Scomponi(IDX_COL_ESP_PUVAL, ii, "[", true);
                            AI_Scomponi(IDX_COL_ESP_PUVAL, ii, "(", true);
                            AI_Scomponi(IDX_COL_ESP_PUVAL, ii, "*", true);
                            AI_Scomponi(IDX_COL_ESP_PUVAL, ii, "/", true);
                            AI_Scomponi(IDX_COL_ESP_PUVAL, ii, "+", true);
                            AI_Scomponi(IDX_COL_ESP_PUVAL, ii, "-", true);
                            if (GridElenco[9, ii].Value.ToString().ToUpper().Contains("@INT"))
                            {
                                GridElenco[IDX_COL_ESP_PUVAL, ii].Value = AI_SostituisciINT(GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString(), "R");
                            }
                        }
                    }

                    // A run was found, so the results of row ii are copied into rows ii + 1 to
                    // kEnd.
                    if (kEnd > ii)
                    {
                        // a keeps the source row while ii walks through the run.
                        int a = ii;
                        while (ii <= kEnd)
                        {
                            // The first iteration copies row a onto itself. Only the four
                            // expression columns are copied, since column 3 already matched during
                            // the scan.
                            GridElenco[IDX_COL_ESP_PUVAL, ii].Value = GridElenco[IDX_COL_ESP_PUVAL, a].Value.ToString();
                            GridElenco[IDX_COL_ESP_LUNVAL, ii].Value = GridElenco[IDX_COL_ESP_LUNVAL, a].Value.ToString();
                            GridElenco[IDX_COL_ESP_LARVAL, ii].Value = GridElenco[IDX_COL_ESP_LARVAL, a].Value.ToString();
                            GridElenco[16, ii].Value = GridElenco[16, a].Value.ToString();
                            // ii is advanced here as well as by the for loop. For a run of rows 1
                            // to 3, this leaves ii at 4, the for loop moves it to 5, and row 4 has
                            // already been handled as k.
                            ii++;
                            KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "L");
                        }
                    }
                }
            }
            // This copy runs whether or not the error branch cleared the grid.
            if (System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
            {
                // Il is read again because the catch may have cleared the rows since it was first
                // set.
                Il = GridElenco.Rows.Count - 1;
                for (ii = 0; ii <= Il; ii++)
                {
                    // Commas are swapped for dots, so "3,5" is stored as "3.5" in the _ORD column.
                    GridElenco[IDX_COL_ESP_PUVAL_ORD, ii].Value = GridElenco[IDX_COL_ESP_PUVAL, ii].Value.ToString().Replace(",", ".");
                    GridElenco[IDX_COL_ESP_LUNVAL_ORD, ii].Value = GridElenco[IDX_COL_ESP_LUNVAL, ii].Value.ToString().Replace(",", ".");
                    GridElenco[IDX_COL_ESP_LARVAL_ORD, ii].Value = GridElenco[IDX_COL_ESP_LARVAL, ii].Value.ToString().Replace(",", ".");
                    // Column 16 is copied into IDX_COL_ESP_ALTVAL_ORD.
                    GridElenco[IDX_COL_ESP_ALTVAL_ORD, ii].Value = GridElenco[16, ii].Value.ToString().Replace(",", ".");
                    // Column 3, one of the columns compared in the run scan, is copied into
                    // IDX_COL_ESP_TARVAL_ORD.
                    GridElenco[IDX_COL_ESP_TARVAL_ORD, ii].Value = GridElenco[3, ii].Value.ToString().Replace(",", ".");
                    // IDX_COL_ESP_PROGMIS is copied into IDX_COL_ESP_PROGVAL_ORD.
                    GridElenco[IDX_COL_ESP_PROGVAL_ORD, ii].Value = GridElenco[IDX_COL_ESP_PROGMIS, ii].Value.ToString().Replace(",", ".");
                }
            }
        }
    }
}
