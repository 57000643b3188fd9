/*
 * Builds the entries of the variables context menu each time it opens, according to the form's
 * state at that moment. For the mode string 1775, the work goes to Frm_Mis_MenuVarStrip_Popup, and
 * the strip it returns replaces MenuVarStrip. In every other mode the handler clears the strip and
 * adds localized entries in a fixed order. First come the general variables and entry 1159, then
 * entry 1154 under several conditions. Last, for non-IFC elements only, come the tokens of the
 * Confronto_Ep_Strati mode or those of the entity kind held in TipoEnt. The result depends on
 * state shared across the form: which text box has focus, Tipo, lblSpecificaEntita, TxNomeFrm and
 * the global Elemento_IFC flag. Most token entries are a label from Kernel_Lingua.cl, one space,
 * then a $…$ token.
 */
#region "Imports"
using System;
using System.Linq;
using System.Windows.Forms;
using WF = System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using KernelDichiarazioni;
using KernelMisurazioni;
using System.Drawing;
using DrawerColor = System.Drawing.Color;
#endregion
#region "Automatic "

#region "Form_Misurazioni_Dcl "

namespace KernelMisurazioni
{
    public partial class Form_Misurazioni_Dcl : Form
    {
        /// <summary>
        /// "Gestisce l'apertura del contestuale."
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuVarStrip_Popup(object sender, EventArgs e)
        {
            // There are two ways to build the menu. When TipoMenu equals localized string 1775,
            // the helper builds the whole list. Any other TipoMenu value is built inline below.
            // The test compares against current-language text, so TipoMenu must hold text from the
            // same Kernel_Lingua.cl table, or the inline branch is taken.
            if (TipoMenu == Kernel_Lingua.cl.Str(1775))
            {
                // The field is replaced by the strip the helper returns, so any later use of
                // MenuVarStrip on this form refers to that returned instance.
                MenuVarStrip = Frm_Mis_MenuVarStrip_Popup(MenuVarStrip, TipoMenu, Tipo, Intestazione_Menu, Tipo_Variabile, TipoEnt, false);

            }
            else
            {
                // The list is rebuilt from scratch on every opening. Without this Clear, each
                // popup would append another full copy of the entries to the previous ones.
                MenuVarStrip.Items.Clear();

                // The general variables are offered to every focused box except the header:
                // strings 1826–1829, the 5024 entry, and 1830–1834. The header case is closed off
                // completely by the return further down.
                if (!TxIntestazione.Focused)
                {
                    // Entries show in the order they are added, so after the Clear this block
                    // fills positions 0 to 10. Entries 1826 to 1829 take positions 0 to 3, the
                    // 5024 entry takes 4, the '-' takes 5 and entries 1830 to 1834 take 6 to 10.
                    // Adding, removing or moving one entry here shifts the position of every entry
                    // added after it by one.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1826));
                    // The whole text of this entry comes from the language table, and nothing is
                    // appended in code. The entity entries further down differ, because they
                    // append a space and a $…$ token to their label.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1827));
                    // Str is called again on every opening and nothing here keeps label text
                    // between popups, so each opening rebuilds the labels from Kernel_Lingua.cl as
                    // it stands at that moment.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1828));
                    // This is the last of the four plain entries in the first run. The 5024 entry
                    // follows it directly, with no '-' between them.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1829));
                    // The label part is localized. The " @Int ()" suffix is a fixed literal that
                    // stays the same in every language, and it uses the '@…()' form instead of a
                    // '$…$' pair.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(5024) + " @Int ()");
                    // This '-' splits the first five general entries from the next five. The block
                    // is skipped only for the header, and the header case returns before anything
                    // else is added. So every inline-built menu that has any entries at all has
                    // this '-' at position 5.
                    MenuVarStrip.Items.Add("-");
                    // Entries 1830 to 1834 fill positions 6 to 10. Like 1826 to 1829, they get no
                    // token suffix in code.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1830));
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1831));
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1832));
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1833));
                    // After this entry the general block holds 11 items. That count fixes the
                    // positions further down: the '-' lands at 11 and entry 1159 at 12.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1834));
                }

                // This flag becomes true only when TxDescrizione, TxParUg, TxLunghezza,
                // TxLarghezza or TxHPeso has focus. It gates only entry 1154. With focus in any
                // other non-header box it stays false, and every other entry below is still added.
                var ContestualeSuCella = false;

                // This is the second check on the header box. Returning here, right after the
                // Clear and the skipped general block, leaves the menu with no entries at all
                // while TxIntestazione has focus. Focus is read at the moment the menu opens, not
                // when an entry is chosen.
                if (TxIntestazione.Focused) return;
                else if (TxDescrizione.Focused) ContestualeSuCella = true;
                else if (TxParUg.Focused) ContestualeSuCella = true;
                else if (TxLunghezza.Focused) ContestualeSuCella = true;
                else if (TxLarghezza.Focused) ContestualeSuCella = true;
                else if (TxHPeso.Focused) ContestualeSuCella = true;

                // From here on, entries are added for every non-header focus, whether or not
                // ContestualeSuCella is true.
                MenuVarStrip.Items.Add("-");
                // The general block is always present whenever this line runs, so this entry
                // always lands at position 12. It is added whatever Tipo, TipoEnt or the IFC flag
                // hold. So even an IFC element with focus in a non-header box gets at least 13
                // items: 11 general entries, the '-' and this one.
                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1159));

                // Entry 1154 is added only when all of these hold: Tipo is neither 'A' nor 'M';
                // the entity label differs from string 546, ignoring case and surrounding spaces;
                // focus is on one of the five cell boxes; and the form name box does not contain
                // Confronto_Ep_Strati. ToLower follows the current culture, so both sides are
                // lowered under the same rules. The & operator does not short-circuit, so
                // lblSpecificaEntita.Text is read even when Tipo alone already decides the outer
                // test.
                if ((Tipo != 'A') & (lblSpecificaEntita.Text.Trim().ToLower() != Kernel_Lingua.cl.Str(546).Trim().ToLower()))
                    if (ContestualeSuCella & (Tipo != 'M') & (!TxNomeFrm.Text.Contains(Kernel_Lingua.cl.Confronto_Ep_Strati)))
                    {
                        // When every condition holds, this '-' goes to position 13 and entry 1154
                        // to position 14, giving 15 items before any entity tokens. Example: Tipo
                        // 'B', a label that differs from string 546, focus in TxLunghezza and a
                        // form name without Confronto_Ep_Strati give 15. With Tipo 'M' the outer
                        // test still passes but the inner one fails, so the menu stays at 13.
                        MenuVarStrip.Items.Add("-");
                        // This pair is added before the IFC return. So an IFC element can still
                        // show entry 1154 when the Tipo, label, focus and form-name conditions
                        // hold, even though it gets no entity tokens.
                        MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1154));
                    }

                // Se l'elemento è di tipo IFC non inserisco le seguenti variabili.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Elemento_IFC) return;

                // This point is reached only for non-IFC elements. IFC elements keep only the
                // entries added so far. In the Confronto_Ep_Strati mode, detected by a substring
                // of the form name box, TipoEnt is ignored and only $Sp$, $Area$ and $Volume$ are
                // offered. The same substring test also keeps entry 1154 out of this mode.
                if (TxNomeFrm.Text.Contains(Kernel_Lingua.cl.Confronto_Ep_Strati)) // Variabili Specifiche per l'E.P.
                {
                    // In this mode the substring test above has already kept entry 1154 out, so 13
                    // items are present here. The four items added below bring the menu to 17.
                    MenuVarStrip.Items.Add("-");
                    // Every token entry is built the same way: the localized label, one space,
                    // then the token between dollar signs. The token therefore always ends the
                    // item text.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1860) + " $Sp$");
                    // The labels in this mode match those used by Muri and Materiali for the same
                    // tokens: 1860 for $Sp$, 1862 for $Area$ and 1852 for $Volume$.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1862) + " $Area$");
                    // No '-' follows, so the menu ends with this $Volume$ entry. The switch over
                    // TipoEnt in the else branch is skipped entirely in this mode.
                    MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                }
                else
                {
                    // TipoEnt is matched against fixed Italian keys, not against Kernel_Lingua.cl
                    // strings, while every label comes from the language table. The match is exact
                    // and case-sensitive, so a key must equal the TipoEnt value character for
                    // character, spelling included (for example "Superfice"). A TipoEnt with no
                    // matching case adds nothing beyond the entries already added above, and no
                    // exception is raised.
                    switch (TipoEnt)
                    {
                        // The generic CAD entity cases all begin with the same eight property
                        // entries, from $Colore$ to $Sp$ with labels 1835–1842. They differ only
                        // in the measurement group after the second "-", and some cases have no
                        // measurement group at all.
                        case "Linea":
                            {
                                // Linea adds 11 items: this '-', the eight property entries, a
                                // second '-' and the $Lung$ entry. On top of the 15-item prefix
                                // traced above the menu reaches 26 items, and on top of 13 it
                                // reaches 24.
                                MenuVarStrip.Items.Add("-");
                                // $Colore$ opens the run of eight property tokens. Each CAD case
                                // copies this run inline rather than sharing one call, so editing
                                // it in one case leaves the others unchanged, and their menus
                                // drift apart.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                // $Layer$ holds second place in the property run in every CAD
                                // case. The run's order is the same in all of them.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                // $Collegamento$ is the seventh property token, and it sits
                                // directly before $Sp$ in every CAD case.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                // In these CAD cases $Sp$ carries label 1842. The building cases
                                // further down pair the same token with label 1860 or another
                                // label, so the label changes per entity while the token text
                                // stays the same.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                // The second '-' splits the property tokens from the tokens that
                                // belong to this entity kind alone.
                                MenuVarStrip.Items.Add("-");
                                // Label 1843 pairs with $Lung$ in most cases that offer the token.
                                // Only Arco (1848) and Tetti (1874) pair it with a different
                                // label.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                // C# does not allow a non-empty case section to fall through to
                                // the next, so every section ends in break. Removing one is a
                                // compile error, not a silent merge with the next case.
                                break;
                            }

                        // Polilinea 2D adds 12 items: the shared property run, a second '-', then
                        // $Area$ and $Lung$.
                        case "Polilinea 2D":
                            {
                                MenuVarStrip.Items.Add("-");
                                // The property run here repeats the one in Linea entry for entry,
                                // with the same labels 1835 to 1842.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                // In every CAD case $Sp$ closes the property run, right before the
                                // second '-'.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                // Here $Area$ comes before $Lung$, which is the reverse of the
                                // order Muri and several other building cases use.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                break;
                            }

                        // Polilinea 3D builds exactly the same 12 items, in the same order, as
                        // Polilinea 2D. The two keys are separate sections, so a change made to
                        // one list does not reach the other.
                        case "Polilinea 3D":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                break;
                            }

                        // Spline 2D matches Linea item for item: 11 items, ending with $Lung$
                        // under label 1843.
                        case "Spline 2D":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                break;
                            }

                        // Cerchio adds 14 items, four of them after the second '-'. That ties with
                        // Ellisse for the largest CAD list.
                        case "Cerchio":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                // $Rg$ with label 1845 is shared with Arco. Ellisse pairs the same
                                // token with 1853.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1845) + " $Rg$");
                                // $Dm$ with label 1846 is the same pairing that Condotto, Condotto
                                // flessibile and the Tubazione cases use.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1846) + " $Dm$");
                                // $Circonferenza$ comes last here with label 1847, the same label
                                // Ellisse gives it.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1847) + " $Circonferenza$");
                                break;
                            }

                        // Arco labels $Lung$ with 1848 rather than 1843 and offers $Rg$ without
                        // $Dm$, unlike Cerchio.
                        case "Arco":
                            {
                                // Arco adds 12 items: the property run, a second '-', then $Lung$
                                // and $Rg$.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1848) + " $Lung$");
                                // Arco ends with $Rg$ and offers neither $Area$ nor
                                // $Circonferenza$, both of which Cerchio has.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1845) + " $Rg$");
                                break;
                            }

                        // Regione 2D adds 12 items. It is the only CAD case that offers $Prm$.
                        case "Regione 2D":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                // $Prm$ has label 1849 in every case that offers it. That makes it
                                // one of the few tokens whose label never changes from one entity
                                // kind to another. $PrmXH$ with 2090 is the other.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                break;
                            }

                        // Blocco adds 11 items. Its single entity token, $NomeBlocco$ with label
                        // 1850, appears in no other case.
                        case "Blocco":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1850) + " $NomeBlocco$");
                                break;
                            }

                        // Solido 3D pairs $Area$ with label 1851 instead of the 1844 used by the
                        // flat entities.
                        case "Solido 3D":
                            {
                                // Solido 3D adds 12 items. It is the only CAD case that offers
                                // $Volume$.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1851) + " $Area$");
                                // $Volume$ here uses label 1852, the label most building cases
                                // also pair with it.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Ellisse uses its own labels 1853 and 1854 for $Rg$ and $Dm$, where
                        // Cerchio uses 1845 and 1846. It also lists $Circonferenza$ before them.
                        case "Ellisse":
                            {
                                // Ellisse adds 14 items, the same count as Cerchio, but its entity
                                // group is in a different order.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                // $Area$ keeps label 1844 here, as it does in Cerchio and the
                                // other flat CAD entities.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1847) + " $Circonferenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1853) + " $Rg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1854) + " $Dm$");
                                break;
                            }

                        // Tratteggio adds 12 items. $NomeTratteggio$ with label 1855 appears only
                        // here.
                        case "Tratteggio":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                // Tratteggio pairs $Area$ with 1844, like Regione 2D. Its second
                                // token takes the place that Regione 2D gives to $Prm$.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1855) + " $NomeTratteggio$");
                                break;
                            }

                        // Punto, and the cases from here through Pozzetto, offer only the eight
                        // shared property entries and no measurement group.
                        case "Punto":
                            {
                                // Punto adds 9 items: this '-' and the eight property tokens, with
                                // no second '-'. On a 15-item prefix the menu holds 24 items.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                break;
                            }

                        // Faccia 3D builds the same 9 items as Punto.
                        case "Faccia 3D":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                break;
                            }

                        // Linea caratteristica builds the same 9 property items as Punto.
                        case "Linea caratteristica":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                break;
                            }

                        // Condotta in pressione and Condotta are separate keys with the same 9
                        // items. TipoEnt must equal one of the two strings exactly to reach
                        // either.
                        case "Condotta in pressione":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                break;
                            }

                        // Definizione Percorso also yields the 9 property items. The key has a
                        // capital P, so a TipoEnt spelled with a lowercase p matches no case here.
                        case "Definizione Percorso":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                break;
                            }

                        // Superfice yields only the 9 property items. It offers no $Area$ entry,
                        // unlike Regione 2D or Tratteggio.
                        case "Superfice":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                break;
                            }

                        // Condotta yields 9 items, the same as Condotta in pressione. It is a
                        // different key from Condotto further down, which builds its own list of
                        // six items.
                        case "Condotta":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                break;
                            }

                        // Giunto yields the same 9 property items.
                        case "Giunto":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                break;
                            }

                        // Apparecchiatura yields the same 9 property items.
                        case "Apparecchiatura":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                break;
                            }

                        // Pozzetto is the last case that uses the shared property run. No later
                        // case offers $Colore$, $Layer$ or any other of the eight property tokens.
                        case "Pozzetto":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1835) + " $Colore$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1836) + " $Layer$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1837) + " $TipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1838) + " $ScalaTipoDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1839) + " $SpessoreDiLinea$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1840) + " $Trasparenza$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1841) + " $Collegamento$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1842) + " $Sp$");
                                break;
                            }

                        // Locali and Vani offer the same five tokens. Only the labels for $H$ and
                        // $NProg$ differ: 1857 and 1856 here, 1859 and 1858 for Vani.
                        case "Locali":
                            {
                                // Locali adds 6 items with no second '-'. On the 13-item prefix,
                                // when 1154 is not added, the menu holds 19 items; on 15 it holds
                                // 21.
                                MenuVarStrip.Items.Add("-");
                                // In Locali and Vani, $H$ comes first, ahead of $Area$.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1857) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                // Only Locali, Vani and Sistemi di travi strutturali offer
                                // $NProg$, and each uses its own label: 1856, 1858 and 1883.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1856) + " $NProg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Vani adds the same 6 tokens as Locali, in the same order.
                        case "Vani":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1859) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1858) + " $NProg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Muri is the only case offering $Arealorda$ and $Volumelordo$, placed in
                        // a group of their own after $Area$ and $Volume$.
                        case "Muri":
                            {
                                // Muri adds 12 items in three groups split by '-'. First come five
                                // tokens from $Lung$ to $PrmXH$, then $Area$ and $Volume$, then
                                // $Arealorda$ and $Volumelordo$.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1860) + " $Sp$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1861) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                // $PrmXH$ with label 2090 appears here and in Solette, Pilastri,
                                // Pilastri strutturali, Fondazioni strutturali and Telaio
                                // strutturale. In each of them it comes right after $Prm$.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2090) + " $PrmXH$");
                                MenuVarStrip.Items.Add("-");
                                // $Area$ is labelled 1862 here, not the 1844 most cases use.
                                // Materiali, Muri sovrapposti, the Isolamenti and Rivestimenti
                                // cases, and the Confronto_Ep_Strati list share 1862.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1862) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2086) + " $Arealorda$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2087) + " $Volumelordo$");
                                break;
                            }

                        // Materiali adds 4 items with the same tokens and labels as the
                        // Confronto_Ep_Strati list. It reaches them through TipoEnt instead of
                        // through the form name.
                        case "Materiali":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1860) + " $Sp$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1862) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Porte and Finestre share the $Larg$, $H$ and $HDav$ tokens with separate
                        // labels. Only Finestre adds $SogLargE$.
                        case "Porte":
                            {
                                // Porte adds 5 items. No other case uses its labels 1863, 1864 and
                                // 1865.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1863) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1864) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                // $HDav$ is the last entry here. Finestre places $SogLargE$
                                // between $Area$ and $HDav$.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1865) + " $HDav$");
                                break;
                            }

                        // Finestre adds 6 items. Its labels, 1866 to 1869, are its own.
                        case "Finestre":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1866) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1867) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1868) + " $SogLargE$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1869) + " $HDav$");
                                break;
                            }

                        // Aperture adds 6 items. These include $Sp$ with label 1860, which neither
                        // Porte nor Finestre offers.
                        case "Aperture":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1880) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1861) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1860) + " $Sp$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                // The text of this entry is the fixed literal 'Volume $Volume$',
                                // not text from Kernel_Lingua.cl. Its label therefore reads the
                                // same in every language, while the other cases pair $Volume$ with
                                // a localized label.
                                MenuVarStrip.Items.Add("Volume $Volume$");
                                break;
                            }

                        // Pavimenti adds 5 items. It labels $Sp$ with 1870, a label shared only
                        // with Solette.
                        case "Pavimenti":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1870) + " $Sp$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Solette adds 6 items and uses the same $Sp$ label as Pavimenti. It puts
                        // $Sp$ and $Volume$ before $Prm$ and ends with $PrmXH$.
                        case "Solette":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1870) + " $Sp$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2090) + " $PrmXH$");
                                break;
                            }

                        // Solido topografico adds 4 items: $Area$, $Prm$ and $Volume$, with the
                        // same labels and order as Piattaforme.
                        case "Solido topografico":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Tetti uses labels found only in this case (1871–1874) for tokens that
                        // other cases label differently.
                        case "Tetti":
                            {
                                // Tetti adds 7 items in two groups. On the 13-item prefix the menu
                                // holds 20 items; on 15 it holds 22.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1872) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1871) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1874) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1873) + " $Volume$");
                                break;
                            }

                        // Scale is the only case offering $SogSpesE$, $SogLungE$ and $NAlz$.
                        case "Scale":
                            {
                                // Scale adds 6 items. Its labels run 1875 to 1879 in order, and no
                                // other case uses any of them.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1875) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1876) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1877) + " $SogSpesE$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1878) + " $SogLungE$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1879) + " $NAlz$");
                                break;
                            }

                        // Ringhiere adds 2 items, the '-' and $Lung$. Rampe inclinate, Verde,
                        // Fasce, Grondaie, Linee, Estrusioni muro, Scanalature, Raccordi tubo
                        // protettivo and Piastre also add exactly two items.
                        case "Ringhiere":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                break;
                            }

                        // Rampe inclinate adds only $Larg$, with the 1880 label most building
                        // cases use for it.
                        case "Rampe inclinate":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1880) + " $Larg$");
                                break;
                            }

                        // Pilastri adds 7 items. $Area$ with label 1881 comes first, then $Lung$
                        // and $Larg$. There is no $H$ entry, yet $PrmXH$ is offered in the second
                        // group.
                        case "Pilastri":
                            {
                                MenuVarStrip.Items.Add("-");
                                // Label 1881 for $Area$ is shared with Pilastri strutturali, Bordi
                                // solaio and Telaio strutturale.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1881) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1880) + " $Larg$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2090) + " $PrmXH$");
                                break;
                            }

                        // Verde adds 2 items. Label 1882 for $H$ appears only here.
                        case "Verde":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1882) + " $H$");
                                break;
                            }

                        // Pilastri strutturali adds 8 items. It has the tokens of Pilastri plus
                        // $H$ with label 1861, and it moves $Lung$ ahead of $Area$.
                        case "Pilastri strutturali":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1880) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1861) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1881) + " $Area$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2090) + " $PrmXH$");
                                break;
                            }

                        // Bordi solaio adds 3 items: $Lung$, and $Area$ with label 1881.
                        case "Bordi solaio":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1881) + " $Area$");
                                break;
                            }

                        // Fondazioni strutturali adds 10 items, as many as Telaio strutturale.
                        // Among the building cases only Muri, with 12, has more.
                        case "Fondazioni strutturali":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1880) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1861) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1860) + " $Sp$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2090) + " $PrmXH$");
                                break;
                            }

                        // Telaio strutturale adds 10 items in three groups split by '-': $Lung$,
                        // $Area$ and $Volume$, then $Larg$ and $Sp$, then $Prm$ and $PrmXH$.
                        case "Telaio strutturale":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1881) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1880) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1860) + " $Sp$");
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2090) + " $PrmXH$");
                                break;
                            }

                        // This case labels $Sp$ with 1884 and adds the $SpFi$, $SpMa$ and $SpSg$
                        // tokens, which appear nowhere else in this list.
                        case "Sistemi di travi strutturali":
                            {
                                // Sistemi di travi strutturali adds 6 items, with labels 1883 to
                                // 1887 in order.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1883) + " $NProg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1884) + " $Sp$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1885) + " $SpFi$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1886) + " $SpMa$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1887) + " $SpSg$");
                                break;
                            }

                        // Controsoffitti adds 6 items. Label 1888 for $H$ appears only here.
                        case "Controsoffitti":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1888) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1860) + " $Sp$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Passerelle adds 4 items: $Lung$, $Larg$ and $H$. It has no $Area$ or
                        // $Volume$ entry.
                        case "Passerelle":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1880) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1861) + " $H$");
                                break;
                            }

                        // Condotto differs from Condotto flessibile only by the extra expression
                        // entry at the end.
                        case "Condotto":
                            {
                                // Condotto adds 6 items. The first five match Condotto flessibile
                                // entry for entry.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1880) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1861) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1846) + " $Dm$");
                                // This entry inserts a whole expression rather than a single
                                // token: twice the width plus twice the height, times the length.
                                // Example: $Larg$ = 0.4, $H$ = 0.3 and $Lung$ = 10 give (0.8 +
                                // 0.6) × 10 = 14. The tokens inside must keep the same spelling as
                                // the single-token entries above it.
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(2053) + " [[($Larg$*2)+($H$*2)]*$Lung$]");
                                break;
                            }

                        // Condotto flessibile adds 5 items: $Lung$, $Larg$, $H$ and $Dm$, with no
                        // expression entry.
                        case "Condotto flessibile":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1880) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1861) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1846) + " $Dm$");
                                break;
                            }

                        // Tubazione adds 3 items: the '-', $Lung$ with 1843, and $Dm$ with 1846.
                        case "Tubazione":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1846) + " $Dm$");
                                break;
                            }

                        // Tubazione and Tubazioni are separate keys with identical entries, so
                        // both TipoEnt values get the length and diameter tokens.
                        case "Tubazioni":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1846) + " $Dm$");
                                break;
                            }

                        // Tubazioni flessibili builds the same 3 items as Tubazione and Tubazioni.
                        // Each is its own key, so an edit to one of these lists does not reach the
                        // others.
                        case "Tubazioni flessibili":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1846) + " $Dm$");
                                break;
                            }

                        // Tubi protettivi builds the same 3 items as Tubazione.
                        case "Tubi protettivi":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1846) + " $Dm$");
                                break;
                            }

                        // Pannelli di facciata continua adds 5 items: $Larg$, $H$, $Area$ and
                        // $Volume$.
                        case "Pannelli di facciata continua":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1880) + " $Larg$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1861) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Montanti della facciata continua adds 4 items. It has $Lung$ where the
                        // panels case has $Larg$ and $H$.
                        case "Montanti della facciata continua":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Fasce adds 2 items, the '-' and $Lung$.
                        case "Fasce":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                break;
                            }

                        // Grondaie adds the same 2 items as Fasce.
                        case "Grondaie":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                break;
                            }

                        // Intradossi tetto adds 5 items: $Area$, $Prm$, $Sp$ with 1860, and
                        // $Volume$. That is the list of Controsoffitti without its $H$ entry.
                        case "Intradossi tetto":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1860) + " $Sp$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Linee adds 2 items. It is a different key from the CAD case Linea, which
                        // builds 11.
                        case "Linee":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                break;
                            }

                        // Estrusioni muro adds the same 2 items as Fasce.
                        case "Estrusioni muro":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                break;
                            }

                        // Scanalature adds the same 2 items as Fasce.
                        case "Scanalature":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                break;
                            }

                        // Raccordi tubo protettivo adds 2 items. It offers $Lung$ but not the $Dm$
                        // that Tubi protettivi has.
                        case "Raccordi tubo protettivo":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                break;
                            }

                        // Stratigrafia in the entity switch is separate from the
                        // Confronto_Ep_Strati form mode tested above, which never reaches this
                        // switch.
                        case "Stratigrafia":
                            {
                                // Stratigrafia adds 6 items: $Lung$, $H$, $Sp$, $Area$ and
                                // $Volume$. This covers the three tokens of the
                                // Confronto_Ep_Strati list, but with $Area$ labelled 1844, not
                                // 1862.
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1861) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1860) + " $Sp$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Piattaforme adds 4 items, the same tokens, labels and order as Solido
                        // topografico.
                        case "Piattaforme":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Aree adds 3 items: $Area$ and $Prm$.
                        case "Aree":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1844) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1849) + " $Prm$");
                                break;
                            }

                        // Piastre adds 2 items: the '-' and $Sp$ with 1860.
                        case "Piastre":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1860) + " $Sp$");
                                break;
                            }

                        // Muri sovrapposti adds 4 items. They are a subset of the Muri tokens with
                        // the same labels: 1843, 1861 and 1862.
                        case "Muri sovrapposti":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1861) + " $H$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1862) + " $Area$");
                                break;
                            }

                        // Isolamenti condotti adds 4 items: $Lung$, $Area$ with 1862, and
                        // $Volume$.
                        case "Isolamenti condotti":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1862) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Rivestimenti condotti adds the same 4 items as Isolamenti condotti.
                        case "Rivestimenti condotti":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1862) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                break;
                            }

                        // Isolamenti tubazioni, the last key, adds the same 4 items. A TipoEnt
                        // that matches no key leaves the menu at 13 or 15 items.
                        case "Isolamenti tubazioni":
                            {
                                MenuVarStrip.Items.Add("-");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1843) + " $Lung$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1862) + " $Area$");
                                MenuVarStrip.Items.Add(Kernel_Lingua.cl.Str(1852) + " $Volume$");
                                // This break ends the last case. Nothing runs after the switch, so
                                // the handler finishes with the entries added so far.
                                break;
                            }
                    }
                }
            }
        }
    }
}
#endregion
#endregion
