/*
 * Trial-runs the measurement formula being edited and decides whether it may be kept. Both methods
 * raise shared flags in Dichiarazioni_Globali and clear Valore_Simulazione_Computo. They then run
 * the per-field checks on TxParUg, TxLunghezza, TxLarghezza and TxHPeso in that order, lower the
 * flags again and judge the result left in Valore_Simulazione_Computo. The Revit variant first
 * binds one selected element to RRD.Simulazione_Elemento and warns when the filled fields do not
 * suit the area or volume unit typed in TxUnMis. A failed field check rejects outright, while a
 * zero result either asks the user or rejects, depending on TestMisurazioneUtente.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Events;
using KernelDichiarazioni;

namespace KernelMisurazioni
{
    public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method trial-runs the formula being edited against the current Revit selection
        /// before the formula is saved. It warns about field combinations that do not fit the area
        /// or volume unit, then rejects the formula or asks the user to confirm it when the trial
        /// yields zero. It returns true when the type is neither 'F' nor 'E' or when no grid row is
        /// shown.
        /// </summary>
        private bool TestSingolaMisurazione()
        {
            // Only a failed field check turns this to false. Every zero-result rejection further
            // down returns false directly instead of going through this variable, so the variable
            // and the method's result are not always the same thing.
            bool flag = true;

            // Tipo is read once into a local, so both comparisons and the whole trial use the same
            // value even if the property is recomputed on each read.
            char argTipo = Tipo;
            // The non-short-circuit | is harmless here because both operands are plain
            // comparisons.
            if (argTipo == 'F' | argTipo == 'E')
            {
                // DisplayedRowCount(false) counts only rows that are fully shown. If the grid is
                // scrolled or sized so that no row is fully visible, the whole test is skipped and
                // the method returns true.
                if ((GridFormule.DisplayedRowCount(false) > 0))
                {
                    // This reset matters when the selection is empty. In that case the loop never
                    // runs its own per-element reset, and the zero check after the loop reads this
                    // 0 and goes to the zero-result dialogs.
                    Dichiarazioni_Globali.Valore_Simulazione_Computo = 0d;
                    // The quick-computation flag is saved here so the normal path can put it back
                    // after the trial. The other three flags are simply set back to false
                    // afterwards, not restored.
                    var valore_Quick = Dichiarazioni_Globali.Qucik_Computo;
                    // Quick computation is forced on for the trial whatever its saved value was.
                    // The assignment after the loop puts the saved value back, so a caller that
                    // had it off finds it off again once the method returns, on both the success
                    // and the failure paths.
                    Dichiarazioni_Globali.Qucik_Computo = true;
                    // Anteprima and TestMisurazione stay true from here until after the loop, so
                    // every VerificaCampo call made in the loop runs while both are set. No call
                    // in the loop happens before this point.
                    Dichiarazioni_Globali.Anteprima = true;
                    Dichiarazioni_Globali.TestMisurazione = true;
                    // The trimmed formula name is published for the duration of the trial only. It
                    // is blanked again as soon as the loop ends, whatever the outcome of the
                    // checks, so nothing after this method sees the edited name through this
                    // global.
                    Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula = TxNomeFrm.Text.Trim();
                    // The simulated element is set on RRD before the field checks run, so the
                    // checks operate on this element of the current document.
                    foreach (ElementId id in RRD.Revit.UIDoc.Selection.GetElementIds())
                    {
                        // The simulated element is whichever id the selection collection yields
                        // first, because the loop leaves after a single pass. GetElement resolves
                        // that id in RRD.Revit.UIDoc.Document, the same document the selection
                        // belongs to.
                        RRD.Simulazione_Elemento = RRD.Revit.UIDoc.Document.GetElement(id);
                        // The result and both id lists are cleared for each element, so a value
                        // left over from an earlier computation cannot pass for a trial result.
                        Dichiarazioni_Globali.Valore_Simulazione_Computo = 0d;
                        Dichiarazioni_Globali.ElencoIdEntEscluse = "";
                        Dichiarazioni_Globali.ElencoIdEntIncluse = "";
                        // trovato starts false for the element. The gross-area or gross-volume
                        // checks may set it. Only if they leave it false does the branch for the
                        // plain keyword reset it and use it again, so one flag serves both rounds
                        // of checks.
                        bool trovato = false;
                        {
                            // Elements flagged as IFC skip every unit and parameter warning, but
                            // they still go through the four field checks below.
                            if (Dichiarazioni_Globali.Elemento_IFC == false)
                            {
                                // The unit is lower-cased but not trimmed. A unit with surrounding
                                // spaces, or any unit outside the two lists, gets no combination
                                // warning, although the field checks still run.
                                if (TxUnMis.Text.ToLower() == "m2" || TxUnMis.Text.ToLower() == "mm2" || TxUnMis.Text.ToLower() == "cm2" || TxUnMis.Text.ToLower() == "mq" || TxUnMis.Text.ToLower() == "m²" || TxUnMis.Text.ToLower() == "dm²")
                                {
                                    // $arealorda$ is checked before $area$. "$arealorda$" does not
                                    // contain "$area$", so the two keywords never match each
                                    // other's fields.
                                    if (TxParUg.Text.ToLower().Contains("$arealorda$"))
                                    {
                                        // Any non-empty field, whether it holds a plain number or
                                        // another parameter, counts as an extra value next to the
                                        // gross-area keyword.
                                        if (!TxLunghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxLarghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxHPeso.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }
                                    }

                                    // Each of these four blocks takes one field as the keyword
                                    // holder and looks at the other three. For example,
                                    // $AreaLorda$ in TxParUg with "2" in TxHPeso sets trovato in
                                    // the first block. The keyword typed in two fields sets it
                                    // twice, because each of those blocks sees the other keyword
                                    // field as non-empty.
                                    if (TxLunghezza.Text.ToLower().Contains("$arealorda$"))
                                    {
                                        if (!TxParUg.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        // The keyword field itself is never tested for extra
                                        // content. "$AreaLorda$*2" alone in TxLunghezza sets
                                        // nothing, because only the other three fields are checked
                                        // for being non-empty.
                                        if (!TxLarghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxHPeso.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }
                                    }

                                    // Matching is by substring on lower-cased text, so
                                    // "$AreaLorda$*1,1" or "$AREALORDA$" in a field also counts as
                                    // holding the keyword. Case in the typed field never affects
                                    // the result.
                                    if (TxLarghezza.Text.ToLower().Contains("$arealorda$"))
                                    {
                                        if (!TxParUg.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxLunghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxHPeso.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }
                                    }

                                    // Trim makes a field of only spaces count as empty, so such a
                                    // field neither triggers this warning nor adds to any of the
                                    // counts below.
                                    if (TxHPeso.Text.ToLower().Contains("$arealorda$"))
                                    {
                                        if (!TxParUg.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxLunghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxLarghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }
                                    }

                                    // Every warning in this block is informational. It has only an
                                    // OK button and never stops the test. Only the field checks
                                    // and the zero-result check can reject the formula.
                                    if (trovato == true)
                                    {
                                        // The message repeats TxUnMis.Text as typed, not
                                        // lower-cased. These unit warnings are shown without an
                                        // owner window, unlike the zero-result dialogs further on,
                                        // which pass this as owner.
                                        MessageBox.Show("Attenzione!" + "\n\n" + "L'unità di misura attualmente configurata è " + TxUnMis.Text + "\n\n" + "In questa configurazione è presente il parametro $AreaLorda$ ma sono configurati anche altri campi che contengono ulteriori valori o parametri, quindi potenzialmente il computo risultante potrebbe essere fuorviante e scorretto." + "\n\n" + "E’ possibile proseguire ma si consiglia di voler verificare attentamente la configurazione corrente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        // This branch is reached only when no $arealorda$ conflict
                                        // was found. The $area$ checks start again from a clean
                                        // flag.
                                        trovato = false;
                                        // Same four-block pattern for $area$. For example, $Area$
                                        // in TxLunghezza and "3" in TxLarghezza skip the first
                                        // block, set trovato in the second block and raise the
                                        // $Area$ warning below.
                                        if (TxParUg.Text.ToLower().Contains("$area$"))
                                        {
                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        if (TxLunghezza.Text.ToLower().Contains("$area$"))
                                        {
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        // Here TxLarghezza holds the keyword. $Area$ there with
                                        // anything non-empty in TxParUg, TxLunghezza or TxHPeso
                                        // sets trovato. The order of the four blocks does not
                                        // matter, because each block can only set trovato to true
                                        // and none reads it.
                                        if (TxLarghezza.Text.ToLower().Contains("$area$"))
                                        {
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        // A field holding the keyword twice, such as
                                        // "$Area$+$Area$", with every other field empty sets
                                        // nothing here. Contains only tests presence, and the
                                        // other three fields are empty.
                                        if (TxHPeso.Text.ToLower().Contains("$area$"))
                                        {
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        // trovato can only be true here because of a $area$ block,
                                        // since it was set back to false after the gross-area
                                        // checks found nothing.
                                        if (trovato == true)
                                        {
                                            // Because this sits in the else of the gross-area
                                            // warning, at most one of the two area warnings
                                            // appears for an element, even when both keywords
                                            // conflict.
                                            MessageBox.Show("Attenzione!" + "\n\n" + "L'unità di misura attualmente configurata è " + TxUnMis.Text + "\n\n" + "In questa configurazione è presente il parametro $Area$ ma sono configurati anche altri campi che contengono ulteriori valori o parametri, quindi potenzialmente il computo risultante potrebbe essere fuorviante e scorretto." + "\n\n" + "E’ possibile proseguire ma si consiglia di voler verificare attentamente la configurazione corrente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        else
                                        {
                                            // Counting rule for area units. Each non-empty field
                                            // adds one and each field holding $area$ or
                                            // $arealorda$ takes one away, so a keyword field nets
                                            // zero. For example, "5" in TxLunghezza and "2" in
                                            // TxLarghezza give 2, with no warning. "5" alone gives
                                            // 1 and warns. Three plain values give 3, which is
                                            // above 2 and warns. A lone $Area$ field gives 0 and
                                            // passes quietly.
                                            int count = 0;
                                            // By now every area keyword must sit in a field whose
                                            // three siblings are empty, because every other
                                            // arrangement already warned above. The subtractions
                                            // therefore only affect that lone-keyword case, which
                                            // they reduce to 0 or less.
                                            if (TxParUg.Text.ToLower().Contains("$area$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxLunghezza.Text.ToLower().Contains("$area$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxLarghezza.Text.ToLower().Contains("$area$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxHPeso.Text.ToLower().Contains("$area$"))
                                            {
                                                count -= 1;
                                            }

                                            // A field holding both keywords, such as
                                            // "$Area$-$AreaLorda$" with the other fields empty,
                                            // loses 2 here and gains 1 below, ending at -1. That
                                            // passes without a message.
                                            if (TxParUg.Text.ToLower().Contains("$arealorda$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxLunghezza.Text.ToLower().Contains("$arealorda$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxLarghezza.Text.ToLower().Contains("$arealorda$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxHPeso.Text.ToLower().Contains("$arealorda$"))
                                            {
                                                count -= 1;
                                            }

                                            // The additions run after the subtractions, but count
                                            // is a plain integer sum, so the order does not change
                                            // the total. The reachable range for area units is -1
                                            // to 4.
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                count += 1;
                                            }

                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                count += 1;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                count += 1;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                count += 1;
                                            }

                                            // A count of 2 (two factors of an area) and a count of
                                            // 0 or below pass without a message.
                                            if (count == 1)
                                            {
                                                // Reached with exactly one filled field that holds
                                                // no area keyword, for example "5" in TxHPeso with
                                                // the other three fields empty.
                                                MessageBox.Show("Attenzione!" + "\n\n" + "L'unità di misura attualmente configurata è " + TxUnMis.Text + "\n\n" + "In questa configurazione è presente un solo ed unico parametro, quindi potenzialmente il computo risultante potrebbe essere fuorviante e scorretto." + "\n\n" + "E’ possibile proseguire ma si consiglia di voler verificare attentamente la configurazione corrente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                            else if (count > 2)
                                            {
                                                // Reached with three or four filled fields and no
                                                // area keyword. For example, "5", "2" and "3" in
                                                // TxParUg, TxLunghezza and TxLarghezza give 3 and
                                                // show this message.
                                                MessageBox.Show("Attenzione!" + "\n\n" + "L'unità di misura attualmente configurata è " + TxUnMis.Text + "\n\n" + "In questa configurazione sono presenti più parametri di quelli strettamente necessari, quindi potenzialmente il computo risultante potrebbe essere fuorviante e scorretto." + "\n\n" + "E’ possibile proseguire ma si consiglia di voler verificare attentamente la configurazione corrente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                    }
                                }
                                else if (TxUnMis.Text.ToLower() == "m3" || TxUnMis.Text.ToLower() == "mm3" || TxUnMis.Text.ToLower() == "cm3" || TxUnMis.Text.ToLower() == "mc" || TxUnMis.Text.ToLower() == "m³" || TxUnMis.Text.ToLower() == "dm³")
                                {
                                    // The same conflict rule applies to volumes. $volumelordo$ in
                                    // any field, together with any other non-empty field, triggers
                                    // the gross-volume warning.
                                    if (TxParUg.Text.ToLower().Contains("$volumelordo$"))
                                    {
                                        // Here trovato is still the false it started with, because
                                        // the area branch did not run for a volume unit.
                                        if (!TxLunghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxLarghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxHPeso.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }
                                    }

                                    // Unlike the area branch, area keywords get no conflict check
                                    // here. $Area$ beside another filled field does not set
                                    // trovato, and it is judged only by the count further down.
                                    if (TxLunghezza.Text.ToLower().Contains("$volumelordo$"))
                                    {
                                        if (!TxParUg.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxLarghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxHPeso.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }
                                    }

                                    // This block and the other three differ only in which field
                                    // holds $VolumeLordo$. A keyword field is never tested against
                                    // itself, so a lone "$VolumeLordo$*0,5" sets nothing.
                                    if (TxLarghezza.Text.ToLower().Contains("$volumelordo$"))
                                    {
                                        if (!TxParUg.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxLunghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxHPeso.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }
                                    }

                                    // For example, $VolumeLordo$ in TxHPeso with "$Area$" in
                                    // TxParUg sets trovato in this block and gives the
                                    // gross-volume warning.
                                    if (TxHPeso.Text.ToLower().Contains("$volumelordo$"))
                                    {
                                        if (!TxParUg.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxLunghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }

                                        if (!TxLarghezza.Text.Trim().Equals(""))
                                        {
                                            trovato = true;
                                        }
                                    }

                                    if (trovato == true)
                                    {
                                        // When this warning is shown, neither the $volume$ and
                                        // $vol$ checks nor the volume count run for this element,
                                        // so at most one volume warning appears.
                                        MessageBox.Show("Attenzione!" + "\n\n" + "L'unità di misura attualmente configurata è " + TxUnMis.Text + "\n\n" + "In questa configurazione è presente il parametro $VolumeLordo$ ma sono configurati anche altri campi che contengono ulteriori valori o parametri, quindi potenzialmente il computo risultante potrebbe essere fuorviante e scorretto." + "\n\n" + "E’ possibile proseguire ma si consiglia di voler verificare attentamente la configurazione corrente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        // trovato is necessarily false on reaching this else. The
                                        // assignment states that starting value for the $volume$
                                        // and $vol$ checks.
                                        trovato = false;
                                        // $volume$ and $vol$ are tested separately. "$volume$"
                                        // does not contain "$vol$", so a field holding both tokens
                                        // matches both tests.
                                        if (TxParUg.Text.ToLower().Contains("$volume$"))
                                        {
                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        // For example, $Volume$ in TxLunghezza with "1,2" in
                                        // TxParUg sets trovato here and leads to the combined
                                        // $Volume$/$Vol$ warning.
                                        if (TxLunghezza.Text.ToLower().Contains("$volume$"))
                                        {
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        if (TxLarghezza.Text.ToLower().Contains("$volume$"))
                                        {
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        if (TxHPeso.Text.ToLower().Contains("$volume$"))
                                        {
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        // The $vol$ blocks share trovato with the $volume$ blocks.
                                        // A conflict with either keyword, or with both, produces
                                        // the single combined message below rather than two.
                                        if (TxParUg.Text.ToLower().Contains("$vol$"))
                                        {
                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        if (TxLunghezza.Text.ToLower().Contains("$vol$"))
                                        {
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        if (TxLarghezza.Text.ToLower().Contains("$vol$"))
                                        {
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        if (TxHPeso.Text.ToLower().Contains("$vol$"))
                                        {
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                trovato = true;
                                            }
                                        }

                                        // Shown at most once per element even when several fields
                                        // conflict, because all eight keyword blocks only set the
                                        // same flag.
                                        if (trovato == true)
                                        {
                                            MessageBox.Show("Attenzione!" + "\n\n" + "L'unità di misura attualmente configurata è " + TxUnMis.Text + "\n\n" + "In questa configurazione è presente il parametro $Volume$ o $Vol$ ma sono configurati anche altri campi che contengono ulteriori valori o parametri, quindi potenzialmente il computo risultante potrebbe essere fuorviante e scorretto." + "\n\n" + "E’ possibile proseguire ma si consiglia di voler verificare attentamente la configurazione corrente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        else
                                        {
                                            // Counting rule for volume units. Each non-empty field
                                            // adds one. Each volume keyword takes one away, so a
                                            // field holding only that keyword nets zero. An area
                                            // keyword adds one more, so an area field counts as
                                            // two factors. For example, $Area$ in TxParUg and "3"
                                            // in TxHPeso give 2 + 1 = 3, the expected count, so no
                                            // warning. Two plain values give 2 and warn. $Area$
                                            // with two plain values gives 4 and warns. An
                                            // all-empty set gives 0 and passes.
                                            int count = 0;
                                            // As in the area count, any volume keyword reaching
                                            // this point sits in a field whose siblings are empty.
                                            // A lone $Volume$ field scores -1 + 1 = 0 and passes
                                            // without a message.
                                            if (TxParUg.Text.ToLower().Contains("$volume$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxLunghezza.Text.ToLower().Contains("$volume$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxLarghezza.Text.ToLower().Contains("$volume$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxHPeso.Text.ToLower().Contains("$volume$"))
                                            {
                                                count -= 1;
                                            }

                                            // $vol$ is subtracted independently of $volume$. A
                                            // lone field containing both tokens loses 2 and gains
                                            // 1, ending at -1, which passes without a message.
                                            if (TxParUg.Text.ToLower().Contains("$vol$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxLunghezza.Text.ToLower().Contains("$vol$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxLarghezza.Text.ToLower().Contains("$vol$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxHPeso.Text.ToLower().Contains("$vol$"))
                                            {
                                                count -= 1;
                                            }

                                            // $VolumeLordo$ can only reach this count alone in its
                                            // field, because any neighbour would have triggered
                                            // the gross-volume warning. It then nets zero.
                                            if (TxParUg.Text.ToLower().Contains("$volumelordo$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxLunghezza.Text.ToLower().Contains("$volumelordo$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxLarghezza.Text.ToLower().Contains("$volumelordo$"))
                                            {
                                                count -= 1;
                                            }

                                            if (TxHPeso.Text.ToLower().Contains("$volumelordo$"))
                                            {
                                                count -= 1;
                                            }

                                            // Area keywords get no conflict check in this branch,
                                            // so they can appear beside other fields. $Area$ in
                                            // two fields with nothing else gives 1 + 1 + 1 + 1 = 4
                                            // and warns of too many parameters.
                                            if (TxParUg.Text.ToLower().Contains("$area$"))
                                            {
                                                count += 1;
                                            }

                                            if (TxLunghezza.Text.ToLower().Contains("$area$"))
                                            {
                                                count += 1;
                                            }

                                            if (TxLarghezza.Text.ToLower().Contains("$area$"))
                                            {
                                                count += 1;
                                            }

                                            if (TxHPeso.Text.ToLower().Contains("$area$"))
                                            {
                                                count += 1;
                                            }

                                            // A field holding both $Area$ and $AreaLorda$ adds 2
                                            // here. With its own non-empty point it already counts
                                            // 3, so it passes when it is alone.
                                            if (TxParUg.Text.ToLower().Contains("$arealorda$"))
                                            {
                                                count += 1;
                                            }

                                            if (TxLunghezza.Text.ToLower().Contains("$arealorda$"))
                                            {
                                                count += 1;
                                            }

                                            if (TxLarghezza.Text.ToLower().Contains("$arealorda$"))
                                            {
                                                count += 1;
                                            }

                                            if (TxHPeso.Text.ToLower().Contains("$arealorda$"))
                                            {
                                                count += 1;
                                            }

                                            // Each filled field adds one factor. Three plain
                                            // values such as "5", "2" and "3" give exactly 3 and
                                            // pass without a message.
                                            if (!TxParUg.Text.Trim().Equals(""))
                                            {
                                                count += 1;
                                            }

                                            if (!TxLunghezza.Text.Trim().Equals(""))
                                            {
                                                count += 1;
                                            }

                                            if (!TxLarghezza.Text.Trim().Equals(""))
                                            {
                                                count += 1;
                                            }

                                            if (!TxHPeso.Text.Trim().Equals(""))
                                            {
                                                // After this last addition, count can range from -2,
                                                // for a lone field holding all three volume tokens,
                                                // to 12, for four fields each holding both area
                                                // keywords. Only 1, 2 and values above 3 raise a
                                                // message.
                                                count += 1;
                                            }

                                            // Exactly 3 (three factors of a volume) passes without
                                            // a message. Counts of 0 or below also pass without a
                                            // message.
                                            if (count == 1)
                                            {
                                                // Reached with one plain value alone, for example
                                                // "5" in TxHPeso with the other fields empty.
                                                MessageBox.Show("Attenzione!" + "\n\n" + "L'unità di misura attualmente configurata è " + TxUnMis.Text + "\n\n" + "In questa configurazione è presente un solo ed unico parametro, quindi potenzialmente il computo risultante potrebbe essere fuorviante e scorretto." + "\n\n" + "E’ possibile proseguire ma si consiglia di voler verificare attentamente la configurazione corrente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                            else if (count == 2)
                                            {
                                                // Reached with two plain values, or with a lone
                                                // $Area$ field that supplies only two factors: its
                                                // keyword point and its non-empty point.
                                                MessageBox.Show("Attenzione!" + "\n\n" + "L'unità di misura attualmente configurata è " + TxUnMis.Text + "\n\n" + "In questa configurazione sono presenti solo uno o due parametri, quindi potenzialmente il computo risultante potrebbe essere fuorviante e scorretto." + "\n\n" + "E’ possibile proseguire ma si consiglia di voler verificare attentamente la configurazione corrente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                            else if (count > 3)
                                            {
                                                // Reached with four plain values, or with an area
                                                // keyword plus two or more other filled fields. For
                                                // example, $Area$, "2" and "3" give 4.
                                                MessageBox.Show("Attenzione!" + "\n\n" + "L'unità di misura attualmente configurata è " + TxUnMis.Text + "\n\n" + "In questa configurazione sono presenti più parametri di quelli strettamente necessari, quindi potenzialmente il computo risultante potrebbe essere fuorviante e scorretto." + "\n\n" + "E’ possibile proseguire ma si consiglia di voler verificare attentamente la configurazione corrente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The four fields are checked in a fixed order, and the first failure
                        // rejects the formula at once. The fields that follow it are then not
                        // checked.
                        if (VerificaCampo(TxParUg) == false)
                        {
                            // Leaving through break rather than return lets the restoration of the
                            // flags and the formula name after the loop run before false is
                            // returned.
                            flag = false;
                            break;
                        }

                        if (VerificaCampo(TxLunghezza) == false)
                        {
                            flag = false;
                            break;
                        }

                        if (VerificaCampo(TxLarghezza) == false)
                        {
                            flag = false;
                            break;
                        }

                        // TxHPeso is checked last. Getting past this check means all four fields
                        // passed for the simulated element.
                        if (VerificaCampo(TxHPeso) == false)
                        {
                            flag = false;
                            break;
                        }

                        // Only the first selected element is ever simulated: this break leaves the
                        // loop after one pass, so extra selected elements are neither tested nor
                        // warned about. With an empty selection the body never runs, no field is
                        // checked, and the result stays at zero, which leads to the zero-result
                        // prompt below.
                        break;
                    }

                    // Reached after every way out of the loop: an empty selection, a failed check,
                    // or a completed single pass. The globals are put back before any zero-result
                    // dialog is shown.
                    Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula = "";
                    Dichiarazioni_Globali.Qucik_Computo = valore_Quick;
                    Dichiarazioni_Globali.TestMisurazione = false;
                    Dichiarazioni_Globali.Anteprima = false;
                    // A field failure returns here, before the zero check, so the zero-result
                    // dialogs never appear for a formula already rejected by a field check.
                    if (flag == false)
                    {
                        return false;
                    }

                    // The result is compared with exactly zero. A negative or tiny non-zero result
                    // counts as a success here. The global was reset before the field checks, and
                    // those checks are the only calls between the reset and this read.
                    if (Dichiarazioni_Globali.Valore_Simulazione_Computo == 0d)
                    {
                        // TestMisurazioneUtente is only read in this method, never set. It chooses
                        // between the soft handling and the hard handling of a zero result.
                        if (Dichiarazioni_Globali.TestMisurazioneUtente == false)
                        {
                            // When the user flag is off, a zero result is only a soft failure. The
                            // default button is No. Answering No rejects the formula. Answering
                            // Yes shows the advice below and then falls through to return true.
                            if (MessageBox.Show(this, "Attenzione!" + "\n\n" + "La simulazione del computo parziale dell'entità in configurazione non ha restituito alcun valore!" + "\n\n" + "E' probabile che la configurazione attuale di questa formula non sia stata completata, contenga una sintassi non corretta o che faccia riferimento a parametri Revit senza alcun valore, se ne consiglia la revisione." + "\n\n" + "Desiderate proseguire ugualmente? (Si consiglia di rispondere 'No')", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.No))
                            {
                                // No is the default button, so pressing Enter on the prompt
                                // rejects the formula.
                                return false;
                            }

                            {
                                // This message is shown only after the user explicitly accepts a
                                // zero result.
                                MessageBox.Show(this, "Avendo scelto di proseguire comunque archiviando questa configurazione diventa consigliabile eseguire eventualmente una ‘Anteprima’ del computo delle entità attualmente selezionate!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            // When the user flag is on, a zero result is a hard failure. There is
                            // no choice to keep the formula, and it is rejected.
                            MessageBox.Show(this, "Attenzione!" + "\n\n" + "La simulazione del computo parziale dell'entità in configurazione non ha restituito alcun valore!" + "\n\n" + "E' probabile che la configurazione attuale di questa formula non sia stata completata, contenga una sintassi non corretta o che faccia riferimento a parametri Revit senza alcun valore, se ne consiglia la revisione!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
            }

            // flag can only be true here, because every path that sets it false returns false
            // above. True means the test did not apply, the result was non-zero, or the user
            // accepted a zero result.
            return flag;
        }

        /// <summary>
        /// This is the same trial without a Revit selection. It has no per-element loop, no IFC
        /// handling and no unit-combination warnings. Only the four desktop field checks and the
        /// zero-result handling remain.
        /// </summary>
        private bool TestSingolaMisurazione_Desktop()
        {
            // flag is set false only by a desktop field check. Both zero-result rejections return
            // false directly.
            bool flag = true;

            char argTipo = Tipo;
            // Same type filter as the Revit variant: any Tipo other than 'F' or 'E' skips the
            // trial and returns true.
            if (argTipo == 'F' | argTipo == 'E')
            {
                // As in the Revit variant, a grid with no fully shown row skips the trial entirely
                // and returns true.
                if ((GridFormule.DisplayedRowCount(false) > 0))
                {
                    // The result is cleared twice, here and again below. Either reset is enough to
                    // ensure the zero check reads only the value from this trial.
                    Dichiarazioni_Globali.Valore_Simulazione_Computo = 0d;
                    // The quick-computation value is saved before it is forced on and is put back
                    // after the checks, as in the Revit variant.
                    var valore_Quick = Dichiarazioni_Globali.Qucik_Computo;
                    Dichiarazioni_Globali.Qucik_Computo = true;
                    Dichiarazioni_Globali.Anteprima = true;
                    // The three trial flags and the formula name are published before any
                    // VerificaCampo_Desktop call and are withdrawn only after the last one.
                    Dichiarazioni_Globali.TestMisurazione = true;
                    Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula = TxNomeFrm.Text.Trim();
                    Dichiarazioni_Globali.Valore_Simulazione_Computo = 0d;

                    {
                        // Without a selection there is no element to bind, so the field checks run
                        // only once.
                        if (VerificaCampo_Desktop(TxParUg) == false)
                        {
                            // The flag && guards below have the same effect as the Revit variant's
                            // break: after the first failure no later field is checked. For
                            // example, a failure on TxParUg means VerificaCampo_Desktop is called
                            // only once.
                            flag = false;
                        }

                        if (flag && VerificaCampo_Desktop(TxLunghezza) == false)
                        {
                            flag = false;
                        }

                        if (flag && VerificaCampo_Desktop(TxLarghezza) == false)
                        {
                            flag = false;
                        }

                        // If all four checks pass, flag stays true and the verdict is left to the
                        // zero check below.
                        if (flag && VerificaCampo_Desktop(TxHPeso) == false)
                        {
                            flag = false;
                        }
                    }

                    // There is no early exit from the checks, so these resets run after every
                    // desktop trial, whether it passed or not.
                    Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula = "";
                    Dichiarazioni_Globali.Qucik_Computo = valore_Quick;
                    Dichiarazioni_Globali.TestMisurazione = false;
                    Dichiarazioni_Globali.Anteprima = false;
                    if (flag == false)
                    {
                        // A failed field check returns here, before the zero check, so no
                        // zero-result dialog follows it.
                        return false;
                    }

                    if (Dichiarazioni_Globali.Valore_Simulazione_Computo == 0d)
                    {
                        // The desktop variant reads the same TestMisurazioneUtente global to
                        // choose between the prompt and the outright rejection.
                        if (Dichiarazioni_Globali.TestMisurazioneUtente == false)
                        {
                            // This wording differs from the Revit variant: it names unbalanced
                            // brackets and unreadable text instead of empty Revit parameters. The
                            // Yes/No logic is the same, with No as the default and No rejecting
                            // the formula.
                            if (MessageBox.Show(this, "Attenzione!" + "\n\n" + "La simulazione del computo parziale dell'entità in configurazione non ha restituito alcun valore!" + "\n\n" + "E' probabile che la configurazione attuale di questa formula non sia stata completata, contenga una sintassi non corretta, parentesi sbilanciate, stringhe di testo non interpretabili o senza alcun valore, se ne consiglia la revisione!" + "\n\n" + "Desiderate proseguire ugualmente? (Si consiglia di rispondere 'No')", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.No))
                            {
                                // As in the Revit prompt, No is the default button, so pressing
                                // Enter rejects the formula.
                                return false;
                            }

                            {
                                // The advice text is identical to the Revit variant's, including
                                // its mention of the selected entities.
                                MessageBox.Show(this, "Avendo scelto di proseguire comunque archiviando questa configurazione diventa consigliabile eseguire eventualmente una ‘Anteprima’ del computo delle entità attualmente selezionate!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            // A hard rejection when the user flag is on, as in the Revit variant.
                            MessageBox.Show(this, "Attenzione!" + "\n\n" + "La simulazione del computo parziale dell'entità in configurazione non ha restituito alcun valore!" + "\n\n" + "E' probabile che la configurazione attuale di questa formula non sia stata completata, contenga una sintassi non corretta, parentesi sbilanciate, stringhe di testo non interpretabili o senza alcun valore, se ne consiglia la revisione!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // No choice is offered when TestMisurazioneUtente is true. The formula
                            // is rejected after the error dialog closes.
                            return false;
                        }
                    }
                }
            }

            // Reached when the test does not apply, when the result is non-zero, or when the user
            // chose to keep a zero-result formula.
            return flag;
        }
    }
}
