/*
 * Rebuilds the measurement list in GridElenco so that it follows the user's sort rules, and gives
 * virtual ids to rows that have none. Gestisci_Id_Virtuali sorts the grid by column 0 and tags the
 * text in column 8 with a prefix and a row number. When the rules file exists, it then calls
 * OrdinamentoPersonalizzato. That method copies every cell into a typed DataTable, and text
 * markers are resolved along the way through RilevaValoreDaRevit, which reads element parameters
 * from the active Revit document. It then reads the sort keys from the rules file, binds the grid
 * to a sorted view of the table and applies the column widths and visibility again. The form-level
 * grid, Riga_Esportata and the IDX_ column constants are shared by all three methods, and the
 * layout must be set after binding because binding replaces the columns.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using Autodesk.Revit.DB;
using KernelDichiarazioni;

namespace KernelElEntExp
{
    // Codice da Includere nella Classe
    //  Form_ElEntExp : Form{
    //
    //   =============================
    //   Ordinamento
    //   =============================
    //

    public partial class Form_ElEntExp
    {
        /// <summary>
        /// Copies the grid into a typed DataTable, reads up to eight sort keys from
        /// Ordinamento.xml, and binds the grid to a sorted BindingSource. Every failure falls back
        /// to an ascending sort on column 0. The Chiamante argument is not used in the method body.
        /// </summary>
        private void OrdinamentoPersonalizzato(string Chiamante)
        {
            // The flag starts false and can only become true while cells are copied. All cells are
            // copied before any sort key is read, so every Converti_Ordinamento call sees the
            // final value.
            bool Presente_Ordinamento_Su_Num_Zero = false;
            // An empty grid leaves the method at once, with no sort and no message.
            if (GridElenco.RowCount > 0)
            {
                // Without the rules file, the grid is sorted only by column 0, in ascending order.
                if (!File.Exists(Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
                {
                    GridElenco.Sort(GridElenco.Columns[0], ListSortDirection.Ascending);
                    // Returning here, before any DataTable is built, lets the grid keep its own
                    // columns and their formatting.
                    return;
                }
                // Any exception thrown below and not caught by an inner handler ends up in the
                // outer catch. That catch sorts by column 0 and shows the localized error text.
                try
                {
                    //  Carica i dati della griglia in un Datatable
                    DataTable dtbl = new DataTable();
                    // The table gets one column per grid column, in the same order, so
                    // cell.ColumnIndex also indexes the DataTable row. A repeated header text
                    // makes Columns.Add throw, and that goes to the outer catch.
                    foreach (DataGridViewColumn column in GridElenco.Columns)
                    {
                        // DataTable columns take their names from the grid headers. The header
                        // text must therefore match the localized names used below and in the sort
                        // expression.
                        dtbl.Columns.Add(column.HeaderText);
                    }
                    //  Forza il tipo delle colonne numeriche "Double"
                    dtbl.Columns[Kernel_Lingua.cl.Str(3715) + " Pu"].DataType = Type.GetType("System.Double");
                    // These columns are typed Double so that sorting compares numbers rather than
                    // text. For example, "10" then sorts after "9".
                    dtbl.Columns[Kernel_Lingua.cl.Str(3715) + " Lung"].DataType = Type.GetType("System.Double");
                    dtbl.Columns[Kernel_Lingua.cl.Str(3715) + " Larg"].DataType = Type.GetType("System.Double");
                    dtbl.Columns[Kernel_Lingua.cl.Str(3715) + " Alt"].DataType = Type.GetType("System.Double");
                    dtbl.Columns[Kernel_Lingua.cl.Str(3715) + " Tar"].DataType = Type.GetType("System.Double");
                    dtbl.Columns[Kernel_Lingua.cl.Str(3715) + " Art"].DataType = Type.GetType("System.Double");
                    // DataType can still be changed because the table has no rows yet. A header
                    // name not found gives a null column, and the assignment then throws into the
                    // outer catch.
                    dtbl.Columns[Kernel_Lingua.cl.Str(3715) + " Prog"].DataType = Type.GetType("System.Double");
                    // Rows are copied in grid order, one DataTable row per grid row. The sort set
                    // later reorders only the view, not the table.
                    foreach (DataGridViewRow row in GridElenco.Rows)
                    {
                        if (row != null)
                        {
                            // An empty row is added first, and every cell below writes into the
                            // last row of the table. Fields of cells that are skipped stay DBNull.
                            dtbl.Rows.Add();
                            foreach (DataGridViewCell cell in row.Cells)
                            {
                                if (cell.Value != null)
                                {
                                    // Three cases are tried in order: text that parses as a
                                    // boolean, then the RIGOVAL_ORD column, then a numeric or text
                                    // copy chosen by column position. A cell holding "True"
                                    // therefore never takes the numeric path, whatever its column.
                                    bool Test;
                                    // Every branch works on this text, so a value is always taken
                                    // through ToString, whatever its type in the grid.
                                    string sTest = cell.Value.ToString();
                                    // Any cell whose text parses as a boolean goes in as true or
                                    // false, whatever its column.
                                    if (bool.TryParse(sTest, out Test))
                                    {
                                        if (Test) { dtbl.Rows[dtbl.Rows.Count - 1][cell.ColumnIndex] = true; }
                                        else { dtbl.Rows[dtbl.Rows.Count - 1][cell.ColumnIndex] = false; }
                                        // In the IDX_COL_ESP_NEG column, a cell painted with the
                                        // deduction colour is forced to true, even if its text
                                        // parsed as false.
                                        if (cell.Style.ForeColor == Dichiarazioni_Globali.AssegnaColore(null, @"Detrazioni") && cell.ColumnIndex == IDX_COL_ESP_NEG)
                                        {
                                            dtbl.Rows[dtbl.Rows.Count - 1][cell.ColumnIndex] = true;
                                        }
                                    }
                                    else if (cell.ColumnIndex == IDX_COL_ESP_RIGOVAL_ORD)
                                    {
                                        // Riga_Esportata is a form-level field that is set here as
                                        // a side effect. It holds the grid row now being copied.
                                        Riga_Esportata = row.Index;
                                        // An empty cell in this column goes in as an empty string,
                                        // with no substitution.
                                        if (sTest != "")
                                        {
                                            // The text passes through TestSTR and SostituisciAMP
                                            // before the marker is searched, so the marker test
                                            // runs on the converted text.
                                            sTest = rrd.SostituisciAMP(Dichiarazioni_Globali.TestSTR(sTest));
                                            // A "$$p$" marker is replaced by a Revit parameter
                                            // value. Example: "A $$p$xyz$$ B" gives stest1 = "A ",
                                            // sTest = "xyz$$" and stest23 = " B". The name and the
                                            // outer parts are passed on.
                                            if (sTest.Contains("$$p$"))
                                            {
                                                // This catch covers only the marker substitution. An
                                                // error here does not stop the copy and does not
                                                // reach the outer catch.
                                                try
                                                {
                                                    // IndexOf finds only the first marker. A second
                                                    // "$$p$" after the closing "$$" stays in the
                                                    // trailing text unchanged.
                                                    int Indice = sTest.IndexOf("$$p$");
                                                    string stest1 = sTest.Substring(0, Indice);
                                                    sTest = sTest.Substring(Indice + 4);
                                                    // If no "$$" follows the marker, nothing is looked
                                                    // up. Because stest1 was already cut off, the cell
                                                    // keeps only the text after the marker: "A $$p$xyz"
                                                    // is stored as "xyz".
                                                    if (sTest.Contains(@"$$"))
                                                    {
                                                        // Adding 2 keeps the closing "$$" with the name.
                                                        // stest23 starts just after it, so "xyz$$ B" splits
                                                        // into "xyz$$" and " B".
                                                        Indice = sTest.IndexOf("$$") + 2;
                                                        string stest23 = sTest.Substring(Indice);
                                                        sTest = sTest.Substring(0, Indice);
                                                        // Reads the element id from the text after the last
                                                        // '=' in column 2. If there is no '=' or the id is
                                                        // not above zero, the text is kept as it is.
                                                        string sIdx = GridElenco[2, Riga_Esportata].Value.ToString();
                                                        // When column 2 has no '=' or the id is not above
                                                        // zero, the cell gets only the name with its closing
                                                        // "$$", such as "xyz$$". The text before and after
                                                        // the marker is dropped in that case.
                                                        if (sIdx.Contains("="))
                                                        {
                                                            sIdx = sIdx.Substring(sIdx.LastIndexOf("=") + 1);
                                                            // Convert.ToInt32 throws on text that is not an
                                                            // integer. The catch below turns that into the
                                                            // localized placeholder text.
                                                            int IdRigaNum = Convert.ToInt32(sIdx);
                                                            if (IdRigaNum > 0)
                                                            {
                                                                // The whole cell is replaced by the built text. If
                                                                // the element is not found, RilevaValoreDaRevit
                                                                // returns an empty string, so the cell becomes
                                                                // empty, including its outer parts.
                                                                sTest = RilevaValoreDaRevit(IdRigaNum, stest1, stest23, sTest);
                                                            }
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                    // Any failure in this substitution puts a localized
                                                    // placeholder text in the cell.
                                                    sTest = Kernel_Lingua.cl.Str(5003);
                                                }
                                            }
                                        }
                                        // The result always goes into the table as text, whichever
                                        // path above produced it.
                                        dtbl.Rows[dtbl.Rows.Count - 1][cell.ColumnIndex] = sTest;
                                    }
                                    else
                                    {
                                        // Columns after the WBS code are numeric. Columns before
                                        // it are copied as text.
                                        if (cell.ColumnIndex > IDX_COL_ESP_CODICE_WBS)
                                        {
                                            // forza il separatore decimale a ','
                                            sTest = sTest.Replace(".", @",");
                                            // TryParse leaves Num at 0 when parsing fails, so text
                                            // that is not a number is stored as 0 and sorts
                                            // together with real zeros.
                                            double Num = 0;
                                            // With ',' as the only decimal separator and dots
                                            // already replaced, "12.5" and "12,5" both give 12.5.
                                            // NumberStyles.Float accepts no group separators, so
                                            // "1.234,5" becomes "1,234,5", fails and gives 0.
                                            double.TryParse(sTest, NumberStyles.Float, new NumberFormatInfo { NumberDecimalSeparator = "," }, out Num);
                                            dtbl.Rows[dtbl.Rows.Count - 1][cell.ColumnIndex] = Num;
                                            // A zero in the tariff-value column sets a flag that
                                            // Converti_Ordinamento receives for every sort key.
                                            if (cell.ColumnIndex == IDX_COL_ESP_TARVAL_ORD && Num == 0) { Presente_Ordinamento_Su_Num_Zero = true; }
                                        }
                                        else
                                        {
                                            // Columns up to and including the WBS code keep their
                                            // text exactly as the grid shows it.
                                            dtbl.Rows[dtbl.Rows.Count - 1][cell.ColumnIndex] = sTest;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Removes the grid's own columns so the bound DataTable can create them again.
                    // The widths and types set below are therefore applied to the new columns.
                    GridElenco.Columns.Clear();
                    //
                    BindingSource bindingSource1 = new BindingSource();
                    // The BindingSource uses the DataTable's default view. Setting
                    // dtbl.DefaultView.Sort below therefore also sets the order the grid shows.
                    bindingSource1.DataSource = dtbl;
                    // Ordinamento
                    if (bindingSource1.SupportsAdvancedSorting)
                    {
                        // The file is read as fixed lines, not as XML. After five lines of header
                        // comes one block per key: Stato, order, Campo, and two more lines. The
                        // next Stato is then three lines further on. A file that ends early makes
                        // ReadLine return null, and Trim then throws into the catch.
                        StreamReader inStream = new StreamReader(Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml");
                        // X holds each line as it is read. Only the Stato lines, the order lines
                        // and the Campo lines are used, and the rest are read just to move
                        // forward.
                        string X = "";
                        // testOrdina collects the whole sort expression. If it stays empty, the
                        // view is not sorted and rows keep their table order.
                        string testOrdina = "";
                        string Ordine = "";
                        testOrdina = "";
                        try
                        {
                            // The first four lines are read and discarded. The fifth is kept in X
                            // and tested as the Stato of the first key.
                            X = inStream.ReadLine().Trim();
                            X = inStream.ReadLine().Trim();
                            X = inStream.ReadLine().Trim();
                            X = inStream.ReadLine().Trim();
                            // If this fifth line is not exactly "<Stato>True</Stato>" after
                            // trimming, no key is read and testOrdina stays empty.
                            X = inStream.ReadLine().Trim();
                            // Each key is read only when the key before it has Stato True, to a
                            // maximum of eight keys. The first key that is not active ends the
                            // chain.
                            if (X == @"<Stato>True</Stato>")
                            {
                                // The line right after an active Stato holds the order text.
                                X = inStream.ReadLine().Trim();
                                // Any text that contains the localized string 1200 means ascending
                                // order. Everything else means descending.
                                if (X.Contains(Kernel_Lingua.cl.Str(1200)))
                                {
                                    Ordine = " ASC";
                                }
                                else
                                {
                                    Ordine = " DESC";
                                }
                                // The next line holds the field as <Campo>"name"</Campo>. A name
                                // written without the quotes keeps its tags, because the two
                                // Replace calls then match nothing.
                                X = inStream.ReadLine().Trim();
                                // Removes the Campo tags and quotes. The field name is then turned
                                // into a sort expression such as "Col ASC", and the keys are
                                // joined with ", ".
                                X = X.Replace("<Campo>\"", "");
                                X = X.Replace("\"</Campo>", "");
                                testOrdina = Converti_Ordinamento(X.Trim(),
                                                                  Presente_Ordinamento_Su_Num_Zero) + Ordine;
                                // These three reads finish the current block. The third one lands
                                // on the next key's Stato line.
                                X = inStream.ReadLine().Trim();
                                X = inStream.ReadLine().Trim();
                                X = inStream.ReadLine().Trim();
                                // The second key follows the same steps as the first, and its
                                // expression is added after ", ".
                                if (X == @"<Stato>True</Stato>")
                                {
                                    X = inStream.ReadLine().Trim();
                                    if (X.Contains(Kernel_Lingua.cl.Str(1200)))
                                    {
                                        Ordine = " ASC";
                                    }
                                    else
                                    {
                                        Ordine = " DESC";
                                    }
                                    X = inStream.ReadLine().Trim();
                                    X = X.Replace("<Campo>\"", @"");
                                    X = X.Replace("\"</Campo>", @"");
                                    // Example with two active keys, the first ascending and the
                                    // second descending: testOrdina becomes "A ASC, B DESC", where
                                    // A and B are the values returned by Converti_Ordinamento.
                                    testOrdina = testOrdina + @", " + Converti_Ordinamento(X.Trim(), Presente_Ordinamento_Su_Num_Zero) + Ordine;
                                    X = inStream.ReadLine().Trim();
                                    X = inStream.ReadLine().Trim();
                                    X = inStream.ReadLine().Trim();
                                    // The third key. Each deeper level repeats the same read,
                                    // order, Campo and skip steps.
                                    if (X == @"<Stato>True</Stato>")
                                    {
                                        X = inStream.ReadLine().Trim();
                                        if (X.Contains(Kernel_Lingua.cl.Str(1200)))
                                        {
                                            Ordine = " ASC";
                                        }
                                        else
                                        {
                                            Ordine = " DESC";
                                        }
                                        X = inStream.ReadLine().Trim();
                                        X = X.Replace("<Campo>\"", @"");
                                        X = X.Replace("\"</Campo>", @"");
                                        testOrdina = testOrdina + @", " + Converti_Ordinamento(X.Trim(),
                                                                                               Presente_Ordinamento_Su_Num_Zero) + Ordine;
                                        X = inStream.ReadLine().Trim();
                                        X = inStream.ReadLine().Trim();
                                        X = inStream.ReadLine().Trim();
                                        // The fourth key.
                                        if (X == @"<Stato>True</Stato>")
                                        {
                                            X = inStream.ReadLine().Trim();
                                            if (X.Contains(Kernel_Lingua.cl.Str(1200)))
                                            {
                                                Ordine = " ASC";
                                            }
                                            else
                                            {
                                                Ordine = " DESC";
                                            }
                                            X = inStream.ReadLine().Trim();
                                            X = X.Replace("<Campo>\"", @"");
                                            X = X.Replace("\"</Campo>", @"");
                                            testOrdina = testOrdina + @", " + Converti_Ordinamento(X.Trim(),
                                                                                                   Presente_Ordinamento_Su_Num_Zero) + Ordine;
                                            X = inStream.ReadLine().Trim();
                                            X = inStream.ReadLine().Trim();
                                            X = inStream.ReadLine().Trim();
                                            // The fifth key.
                                            if (X == @"<Stato>True</Stato>")
                                            {
                                                X = inStream.ReadLine().Trim();
                                                if (X.Contains(Kernel_Lingua.cl.Str(1200)))
                                                {
                                                    Ordine = " ASC";
                                                }
                                                else
                                                {
                                                    Ordine = " DESC";
                                                }
                                                X = inStream.ReadLine().Trim();
                                                X = X.Replace("<Campo>\"", @"");
                                                X = X.Replace("\"</Campo>", @"");
                                                testOrdina = testOrdina + @", " + Converti_Ordinamento(X.Trim(),
                                                                                                       Presente_Ordinamento_Su_Num_Zero) + Ordine;
                                                X = inStream.ReadLine().Trim();
                                                X = inStream.ReadLine().Trim();
                                                X = inStream.ReadLine().Trim();
                                                // The sixth key.
                                                if (X == @"<Stato>True</Stato>")
                                                {
                                                    X = inStream.ReadLine().Trim();
                                                    if (X.Contains(Kernel_Lingua.cl.Str(1200)))
                                                    {
                                                        Ordine = " ASC";
                                                    }
                                                    else
                                                    {
                                                        Ordine = " DESC";
                                                    }
                                                    X = inStream.ReadLine().Trim();
                                                    X = X.Replace("<Campo>\"", @"");
                                                    X = X.Replace("\"</Campo>", @"");
                                                    testOrdina = testOrdina + @", " + Converti_Ordinamento(X.Trim(),
                                                                                                           Presente_Ordinamento_Su_Num_Zero) + Ordine;
                                                    X = inStream.ReadLine().Trim();
                                                    X = inStream.ReadLine().Trim();
                                                    X = inStream.ReadLine().Trim();
                                                    // The seventh key.
                                                    if (X == @"<Stato>True</Stato>")
                                                    {
                                                        X = inStream.ReadLine().Trim();
                                                        if (X.Contains(Kernel_Lingua.cl.Str(1200)))
                                                        {
                                                            Ordine = " ASC";
                                                        }
                                                        else
                                                        {
                                                            Ordine = " DESC";
                                                        }
                                                        X = inStream.ReadLine().Trim();
                                                        X = X.Replace("<Campo>\"", @"");
                                                        X = X.Replace("\"</Campo>", @"");
                                                        testOrdina = testOrdina + @", " + Converti_Ordinamento(X.Trim(),
                                                                                                               Presente_Ordinamento_Su_Num_Zero) + Ordine;
                                                        X = inStream.ReadLine().Trim();
                                                        X = inStream.ReadLine().Trim();
                                                        X = inStream.ReadLine().Trim();
                                                        // The eighth key.
                                                        if (X == @"<Stato>True</Stato>")
                                                        {
                                                            X = inStream.ReadLine().Trim();
                                                            if (X.Contains(Kernel_Lingua.cl.Str(1200)))
                                                            {
                                                                Ordine = " ASC";
                                                            }
                                                            else
                                                            {
                                                                Ordine = " DESC";
                                                            }
                                                            X = inStream.ReadLine().Trim();
                                                            X = X.Replace("<Campo>\"", @"");
                                                            X = X.Replace("\"</Campo>", @"");
                                                            testOrdina = testOrdina + @", " + Converti_Ordinamento(X.Trim(),
                                                                                                                   Presente_Ordinamento_Su_Num_Zero) + Ordine;
                                                            X = inStream.ReadLine().Trim();
                                                            X = inStream.ReadLine().Trim();
                                                            X = inStream.ReadLine().Trim();
                                                            // The ninth key.
                                                            if (X == @"<Stato>True</Stato>")
                                                            {
                                                                X = inStream.ReadLine().Trim();
                                                                if (X.Contains(Kernel_Lingua.cl.Str(1200)))
                                                                {
                                                                    Ordine = " ASC";
                                                                }
                                                                else
                                                                {
                                                                    Ordine = " DESC";
                                                                }
                                                                X = inStream.ReadLine().Trim();
                                                                X = X.Replace("<Campo>\"", @"");
                                                                X = X.Replace("\"</Campo>", @"");
                                                                testOrdina = testOrdina + @", " + Converti_Ordinamento(X.Trim(),
                                                                                                                       Presente_Ordinamento_Su_Num_Zero) + Ordine;
                                                                X = inStream.ReadLine().Trim();
                                                                X = inStream.ReadLine().Trim();
                                                                X = inStream.ReadLine().Trim();
                                                                // The tenth and deepest key. No further Stato line
                                                                // is read after it, so later keys in the file are
                                                                // ignored.
                                                                if (X == @"<Stato>True</Stato>")
                                                                {
                                                                    X = inStream.ReadLine().Trim();
                                                                    if (X.Contains(Kernel_Lingua.cl.Str(1200)))
                                                                    {
                                                                        Ordine = " ASC";
                                                                    }
                                                                    else
                                                                    {
                                                                        Ordine = " DESC";
                                                                    }
                                                                    X = inStream.ReadLine().Trim();
                                                                    X = X.Replace("<Campo>\"", @"");
                                                                    X = X.Replace("\"</Campo>", @"");
                                                                    testOrdina = testOrdina + @", " + Converti_Ordinamento(X.Trim(),
                                                                                                                           Presente_Ordinamento_Su_Num_Zero) + Ordine;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The stream is closed once the last needed line has been read, so any
                            // lines after that point are never looked at.
                            inStream.Close();
                            inStream.Dispose();
                        }
                        catch (Exception e0)
                        {
                            if (GridElenco.RowCount > 0)
                            {
                                GridElenco.Sort(GridElenco.Columns[0], ListSortDirection.Ascending);
                            }
                            // The message puts the exception text between two localized strings,
                            // so the user sees why the rules could not be read.
                            MessageBox.Show(Kernel_Lingua.cl.Str(5009) + "\n\n" + e0.Message.ToString() + "\n\n" + Kernel_Lingua.cl.Str(5010), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // Runs even after a read error. In that case testOrdina is whatever was
                        // built before the error, possibly empty. When an exception interrupted
                        // the read, the stream is not closed.
                        dtbl.DefaultView.Sort = testOrdina;
                        // Binding creates the grid columns again from the DataTable, in the same
                        // order. The fixed indexes and the IDX_ constants below therefore address
                        // the same columns as before the copy.
                        GridElenco.DataSource = bindingSource1;
                        //
                        GridElenco.Columns[0].Visible = false;
                        // Columns 0 and 1 stay in the table so they can be sorted on, but they are
                        // hidden from the user.
                        GridElenco.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[1].Visible = false;
                        GridElenco.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Widths and alignment are set again on every call, because each call
                        // creates new bound columns.
                        GridElenco.Columns[2].Width = 53;
                        GridElenco.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[3].Width = LAR_COL_TARIFFA;
                        GridElenco.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[4].Width = LAR_COL_DESC;
                        GridElenco.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[5].Width = LAR_COL_UNMIS_PREZZO;
                        GridElenco.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[6].Width = LAR_COL_UNMIS_PREZZO;
                        GridElenco.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[7].Width = LAR_COL_ESP_DESCVAR;
                        GridElenco.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[8].Width = LAR_COL_ESP_DESCVAL;
                        GridElenco.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[9].Width = 53;
                        GridElenco.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        //
                        GridElenco.Columns[IDX_COL_ESP_PUVAL].Width = 53;
                        // The value columns get the same width of 53 and centred text as column 9.
                        GridElenco.Columns[IDX_COL_ESP_PUVAL].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[IDX_COL_ESP_LUNVAR].Width = 53;
                        GridElenco.Columns[IDX_COL_ESP_LUNVAR].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[IDX_COL_ESP_LUNVAL].Width = 53;
                        GridElenco.Columns[IDX_COL_ESP_LUNVAL].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[IDX_COL_ESP_LARVAR].Width = 53;
                        GridElenco.Columns[IDX_COL_ESP_LARVAR].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[IDX_COL_ESP_LARVAL].Width = 53;
                        GridElenco.Columns[IDX_COL_ESP_LARVAL].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        GridElenco.Columns[IDX_COL_ESP_ALTVAR].Width = 53;
                        GridElenco.Columns[IDX_COL_ESP_ALTVAR].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Column 16 is set by its fixed index rather than by a constant, so it
                        // relies on the column order that comes from the grid headers.
                        GridElenco.Columns[16].Width = 53;
                        GridElenco.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        //
                        GridElenco.Columns[IDX_COL_ESP_MULTIR].Visible = false;
                        // Hidden columns remain in the DataTable, so the sort expression can still
                        // name them.
                        GridElenco.Columns[IDX_COL_ESP_NEG].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_PIANO].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_WBS_SUPER_CAT].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_WBS_CAT].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_WBS_SUB_CAT].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_ORDINAMENTO].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_CODICE_WBS].Visible = false;
                        //
                        GridElenco.Columns[IDX_COL_ESP_PROGMIS].Visible = true;
                        //
                        GridElenco.Columns[IDX_COL_ESP_PUVAL_ORD].Visible = false;
                        // These sort-only copies are typed Double, matching the DataTable columns.
                        GridElenco.Columns[IDX_COL_ESP_PUVAL_ORD].ValueType = Type.GetType("System.Double");
                        // Each sort-only column is hidden and given the Double value type, in the
                        // same way as the price column above.
                        GridElenco.Columns[IDX_COL_ESP_LUNVAL_ORD].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_LUNVAL_ORD].ValueType = Type.GetType("System.Double");
                        GridElenco.Columns[IDX_COL_ESP_LARVAL_ORD].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_LARVAL_ORD].ValueType = Type.GetType("System.Double");
                        GridElenco.Columns[IDX_COL_ESP_ALTVAL_ORD].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_ALTVAL_ORD].ValueType = Type.GetType("System.Double");
                        GridElenco.Columns[IDX_COL_ESP_TARVAL_ORD].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_TARVAL_ORD].ValueType = Type.GetType("System.Double");
                        GridElenco.Columns[IDX_COL_ESP_PROGVAL_ORD].Visible = false;
                        GridElenco.Columns[IDX_COL_ESP_PROGVAL_ORD].ValueType = Type.GetType("System.Double");
                        //
                        GridElenco.Columns[IDX_COL_ESP_RIGOVAL_ORD].Visible = false;
                        //
                        ResizeGridEsp();
                    }
                    else
                    {
                        // In this branch the DataTable is never bound, so the grid keeps only what
                        // is left after Columns.Clear above.
                        if (GridElenco.RowCount > 0)
                        {
                            GridElenco.Sort(GridElenco.Columns[0], ListSortDirection.Ascending);
                        }
                        // No exception occurred in this case, so the localized message 5011 is
                        // shown instead of the read-error text.
                        MessageBox.Show(Kernel_Lingua.cl.Str(5011), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception e0)
                {
                    // This catch also covers errors thrown after the columns were cleared, so the
                    // grid may be left without its columns.
                    if (GridElenco.RowCount > 0)
                    {
                        GridElenco.Sort(GridElenco.Columns[0], ListSortDirection.Ascending);
                    }
                    MessageBox.Show(Kernel_Lingua.cl.Str(5009) + "\n\n" + e0.Message.ToString() + "\n\n" + Kernel_Lingua.cl.Str(5010), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// Builds a display text as Davanti + parameter value + Dietro, all trimmed. If the element
        /// is not found, the result is empty. The parameter looked up is "$$p$" + Parametro, where
        /// Parametro is the name with its closing "$$", such as "xyz$$".
        /// </summary>
        private static string RilevaValoreDaRevit(int IdInt, string Davanti, string Dietro, string Parametro)
        {
            // An empty string is returned when the element cannot be found.
            string sTemp = "";
            ElementId Id = new ElementId(IdInt);
            // GetElement returns null for an id that is not in the active document. The null check
            // below then leaves sTemp empty.
            Element el = RRD.Revit.UIDoc.Document.GetElement(Id);
            if (el != null)
            {
                // The name passed on keeps its closing "$$", as in "$$p$xyz$$". The two false
                // flags are passed exactly as written.
                sTemp = LeggiValoreParametro(@"$$p$" + Parametro.Trim(), el, false, false);
                sTemp = Davanti + sTemp + Dietro;
                // Trim removes spaces at the two ends only. With Davanti "A ", the value "10" and
                // Dietro " B", the result is "A 10 B", and an empty value gives "A  B".
                sTemp = sTemp.Trim();
            }
            return sTemp;
        }
        /// <summary>
        /// Questa procedura assegna ID virtuali alle misurazioni
        /// della lista che non ne siano ancora provviste.
        /// </summary>
        private void Gestisci_Id_Virtuali()
        {
            // With one row or none, nothing is done.
            if (GridElenco.Rows.Count > 1)
            {
                int i;
                // TmpInt is the last row index, so the loop includes the last row.
                int TmpInt = GridElenco.Rows.Count - 1;
                //
                //  Ordina per sicurezza per id
                //
                GridElenco.Sort(GridElenco.Columns[0], ListSortDirection.Ascending);
                // IdContestuale is the row index where the current run of equal column-0 values
                // started, counting only rows that pass the test below. Every row in the same run
                // shares it.
                int IdContestuale = 0;
                int Indice = 0;
                string testExist = "";
                // stringa holds the column-0 value of the current run. It starts empty, so a first
                // row whose column 0 is also empty stays in run 0.
                string stringa = "";
                for (i = 0; i <= TmpInt; i++)
                {
                    // Only rows whose column 8 is not empty and has no Revit_Find prefix get a
                    // virtual id. Example: the text "Muro" on row 4, whose run starts at row 2,
                    // becomes "Muro" + prefix + "-2)".
                    testExist = GridElenco[8, i].Value.ToString().Trim();
                    // Rows that already hold the prefix keep their text. Running the method a
                    // second time therefore leaves the existing tags as they are.
                    if (testExist != "" && !testExist.Contains(Dichiarazioni_Globali.Prefisso_Revit_Find))
                    {
                        // Row 0, when it passes the test, always opens a run at index 0.
                        if (i == 0)
                        {
                            // Indice is always 0, so the grouping uses column 0.
                            stringa = GridElenco[Indice, i].Value.ToString();
                            IdContestuale = i;
                        }
                        else
                        {
                            // The rows were just sorted by column 0, so equal values sit together
                            // and a new value marks the start of a new run.
                            if (GridElenco[Indice, i].Value.ToString() != stringa)
                            {
                                stringa = GridElenco[Indice, i].Value.ToString();
                                IdContestuale = i;
                            }
                        }
                        // This test compares against the trimmed prefix. The earlier test used the
                        // untrimmed prefix, so a row is also skipped when only the trimmed form is
                        // present.
                        if (!testExist.Contains(Dichiarazioni_Globali.Prefisso_Revit_Find.Trim()))
                        {
                            // The number is a row position in the column-0 order at the time of
                            // this call, not an id stored with the row, so adding rows can change
                            // the numbers given to later rows.
                            GridElenco[8, i].Value = testExist + Dichiarazioni_Globali.Prefisso_Revit_Find + "-" + IdContestuale.ToString() + ")";
                        }
                    }
                }
                //
                //  Ordina per ordinamento personalizzato
                //
                GridElenco.Sort(GridElenco.Columns[0], ListSortDirection.Ascending);
                // Sorts by column 0 again, then applies the user's rules when the rules file
                // exists.
                if (File.Exists(Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
                {
                    // The grid is rebuilt from the cell text, so the tags written above are copied
                    // into the DataTable and appear in the sorted list.
                    OrdinamentoPersonalizzato(@"C");
                }
            }
        }
    }
}
