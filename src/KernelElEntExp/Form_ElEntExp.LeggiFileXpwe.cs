/*
 * Reads an XPWE document with MSXML and rebuilds the price items and measurement entries it
 * selects as XML text under new IDs. Each VCItem with a positive IDEP is checked row by row. The
 * first row that passes the filter copies the matching EPItem into the StringaEpEsistenti field
 * under the next ProgEP number. It also copies the whole VCItem, with all its rows, into
 * StringaMisurazioniEsistenti, pointing at that number. Category definitions referenced by written
 * VCItems are copied with IDs shifted by a fixed offset and appended to three caller-supplied
 * strings, whose concatenation is returned.
 */
using KernelDichiarazioni;
using MSXML2;
using System;


namespace KernelElEntExp //ESP:Elenco Prezzi
{


    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {

		#region "Routine 132 - RIC - carica dati da un file XPWE"

		/// <summary>
		/// The three category parameters accumulate results: they may arrive null or holding
		/// earlier content, and an entry is appended only when its exact XML text is not already
		/// inside. The return value carries only the categories; price items and measurements are
		/// left in the two fields for the caller to read afterwards.
		/// </summary>
		public string LeggiFileXpwe_EP(string FileDaLeggere, 
             string Stringa_SuperCategorie, string Stringa_Categorie, string Stringa_SubCategorie)
        {
            
             string  IDEP = "";
            // Row IDs start at this value and are set to it again before each written VCItem's
            // rows, so the first row of every VCItem gets ID 2.
            long IDMis = 2;
            string data;
            System.DateTime w = System.DateTime.Now;
            // Day, month and year are joined without zero padding, so day 5 of month 3 gives
            // "5/3/" followed by the year. The same text goes into every EPItem Data and VCItem
            // DataMis.
            data = w.Day.ToString() + "/"
                    + w.Month.ToString() + "/" + w.Year.ToString();

            // Both output fields are cleared here, so each call replaces the previous call's price
            // items and measurements instead of adding to them.
            StringaEpEsistenti = "";
            StringaMisurazioniEsistenti = "";
            
            bool DaEsportare = false;

            long PweIDEP = 0;
            //apro il documento da leggere
            MSXML2.DOMDocument60 dominXml = new MSXML2.DOMDocument60();
			//carico il documento
			dominXml.load(FileDaLeggere);

			//assegno la variabile per poterci lavorare
			MSXML2.IXMLDOMElement nodoRadice = dominXml.documentElement;




			//prendo i nodi che mi servono - PweDatiGenerali
			MSXML2.IXMLDOMNodeList nodoSuperCategoria = nodoRadice.selectNodes("/PweDocumento/PweDatiGenerali/PweDGCapitoliCategorie/PweDGSuperCategorie");
			MSXML2.IXMLDOMNodeList nodoCategoria = nodoRadice.selectNodes("/PweDocumento/PweDatiGenerali/PweDGCapitoliCategorie/PweDGCategorie");
			MSXML2.IXMLDOMNodeList nodoSubCategoria = nodoRadice.selectNodes("/PweDocumento/PweDatiGenerali/PweDGCapitoliCategorie/PweDGSubCategorie");

			IXMLDOMNode nodoSCatItem = nodoSuperCategoria.get_item(0);
			IXMLDOMNode nodoCatItem = nodoCategoria.get_item(0);
			IXMLDOMNode nodoSubCatItem = nodoSubCategoria.get_item(0);


            //prendo i nodi che mi servono - Misurazioni
            MSXML2.IXMLDOMNodeList nodoVoceComputoMis = nodoRadice.selectNodes("/PweDocumento/PweMisurazioni/PweVociComputo/VCItem");
            // The whole EPItem list is scanned again for every qualifying row, so lookup work
            // grows with VCItems times price items.
            MSXML2.IXMLDOMNodeList nodoElencoPrezziMis = nodoRadice.selectNodes("/PweDocumento/PweMisurazioni/PweElencoPrezzi/EPItem");



            //imposto il valore iniziale dell'EP
            ProgEP = 10000;
            
            // Offset added to each super-category, category and sub-category ID written out. For
            // example, a source category 7 becomes 10007.
            int PrgSpCategoria = 10000;

           

            // With no VCItems, nothing is written to the fields and the method returns just the
            // concatenation of the incoming category strings.
            if (nodoVoceComputoMis.length > 0)
            {
                foreach (MSXML2.IXMLDOMNode item in nodoVoceComputoMis)
                {
                    // A VCItem without an IDEP child makes selectSingleNode return null and the
                    // .text access throw. Non-numeric IDEP text makes Convert.ToInt32 throw.
                    // Neither is caught here, so the method stops.
                    IDEP = item.selectSingleNode("IDEP").text.Trim();
                    if (IDEP != "")
                    { 
                        PweIDEP = System.Convert.ToInt32(IDEP);

                        // Empty, zero and negative IDEP values all skip the VCItem without writing
                        // anything.
                        if (PweIDEP > 0)
                        {  
                            MSXML2.IXMLDOMNode nodoDataMis = item.selectSingleNode("DataMis");
                            MSXML2.IXMLDOMNodeList nodiRigheMis = item.selectNodes("PweVCMisure/RGItem");

                            // Rows serve only as a filter. The loop ends at the first passing row,
                            // whether its price is found and exported or missing and dropped. Rows
                            // that fail the filter just move on to the next row.
                            foreach (IXMLDOMNode itemRiga in nodiRigheMis)
                            {

                                // True only when a DataMis node exists and its trimmed text
                                // differs from the fixed date literal; a missing DataMis leaves it
                                // false. DataMis belongs to the VCItem, so the value is the same
                                // for every row.
                                bool DataMisDefault = false;
                                if (nodoDataMis != null)
                                {
                                    if (nodoDataMis.text.Trim() != "04/04/1964")
                                    {
                                        DataMisDefault = true;
                                    }
                                }

                                // True when the row has no IdCad child or an empty one. In the
                                // default mode, a row whose IdCad has any text is filtered out.
                                bool IdCadLigDual = false;
                                MSXML2.IXMLDOMNode nodiIdCadDual = itemRiga.selectSingleNode("IdCad");
                                if (nodiIdCadDual != null)
                                {
                                    if (nodiIdCadDual.text.Trim() == "")
                                    { 
                                        IdCadLigDual = true;
                                    }
                                }
                                else
                                { 
                               
                                    IdCadLigDual = true;
                                }

							    bool ControlloLigDual = IdCadLigDual;
                                 
							    string IDSpCategoria = "";
							    string IDCategoria = "";
							    string IDSubCategoria = "";
							    string CodiceWBSMis = "";
                                int intIDSpCategoria = 0;
                                int intIDCategoria = 0;
                                int intIDSubCategoria = 0;

             

                                // With the global Computo_File_XPWE switch on, the IdCad test is
                                // discarded and only the DataMis test decides. That test gives the
                                // same answer for every row, so the first row alone settles the
                                // VCItem.
                                if (Dichiarazioni_Globali.Computo_File_XPWE == true)
                                { 
                                    ControlloLigDual = DataMisDefault;                                  
                                }

                                if (ControlloLigDual == true)
                                {

                                    DaEsportare = false;
                                    // Linear search comparing each EPItem's numeric ID attribute
                                    // with the VCItem's IDEP. The first match wins and later
                                    // EPItems with the same ID are ignored. An EPItem lacking an
                                    // ID attribute, or with non-numeric ID text, throws.
                                    foreach (MSXML2.IXMLDOMNode itemEP in nodoElencoPrezziMis)
                                    { 
                                       
                                        if (PweIDEP == System.Convert.ToInt32(itemEP.attributes.getNamedItem("ID").text))
                                        {
                                            DaEsportare = true;

                                            // ProgEP is set to 10000 at the start of the method,
                                            // so the first copied price item gets 10001, the next
                                            // 10002. A source price used by two exported VCItems
                                            // is copied twice, under two IDs.
                                            ProgEP++;

                                            IDSpCategoria = RilevaValoreNodo(itemEP, "IDSpCap");
                                            IDCategoria = RilevaValoreNodo(itemEP, "IDCap");
                                            IDSubCategoria = RilevaValoreNodo(itemEP, "IDSbCap");
                                            CodiceWBSMis = RilevaValoreNodo(itemEP, "CodiceWBS");

                                            // The price item is rebuilt under the new ProgEP ID.
                                            // The values fetched by RilevaValoreNodo from the
                                            // source item are appended in a fixed order, followed
                                            // by constant tags.
                                            StringaEpEsistenti = StringaEpEsistenti + "<EPItem ID=\"" + ProgEP.ToString() + "\">";

											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "TipoEP");
											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "Tariffa");
											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "DesRidotta");
											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "DesEstesa");
											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "DesBreve");
											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "UnMisura");
											
											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "Prezzo1");
											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "Prezzo2");
											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "Prezzo3");
											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "Prezzo4");
											StringaEpEsistenti = StringaEpEsistenti + RilevaValoreNodo(itemEP, "Prezzo5");

											// The price item's own category and WBS values are
											// appended as fetched, without the offset that is
											// applied to the measurement's category IDs.
											StringaEpEsistenti = StringaEpEsistenti + IDSpCategoria;
											StringaEpEsistenti = StringaEpEsistenti + IDCategoria;
											StringaEpEsistenti = StringaEpEsistenti + IDSubCategoria;
											StringaEpEsistenti = StringaEpEsistenti + CodiceWBSMis;

											// Flags, the empty internet and MDO tags and the
											// analysis block are constant for every copied price
											// item; Data is the day of the call.
											StringaEpEsistenti = StringaEpEsistenti + "<Flags>576</Flags>";
						                    StringaEpEsistenti = StringaEpEsistenti
                                                                 + "<Data>" + data + "</Data>";
                                            StringaEpEsistenti = StringaEpEsistenti +
                                                                 "<AdrInternet/>";
                                            StringaEpEsistenti = StringaEpEsistenti +
                                                                 "<MDODati/>";

                                            StringaEpEsistenti = StringaEpEsistenti +
                                                                 "<PweEPAnalisi><SpeseDef>0</SpeseDef><UtiliDef>0</UtiliDef><OneriDef>0</OneriDef><CnfQTDef>0</CnfQTDef><Oneri>0</Oneri><CnfQT>11.3|1</CnfQT>";
                                            StringaEpEsistenti = StringaEpEsistenti +
                                                                 "</PweEPAnalisi>";
                                            StringaEpEsistenti = StringaEpEsistenti + "</EPItem>";
											
											break;
                                        }
                                    }


                                    //Se la linea non va esportata, la salto
                                    if (DaEsportare == false)
                                    { 
                                        // Leaves the row loop, so a VCItem whose IDEP matches no
                                        // EPItem is dropped entirely and no VCItem is written for
                                        // it.
                                        break;
                                    }


                                    // Writes this VCItem, its header and its rows. Each
                                    // qualifying VCItem gets its own new ProgEP, so two
                                    // qualifying VCItems sharing an IDEP give two EPItems, and
                                    // each written VCItem keeps its own data.
                                    foreach (MSXML2.IXMLDOMNode itemMisu in new[] { item })
                                    {
                                        // IDEP is re-read from the same VCItem, so it yields the
                                        // value already parsed and the equality check passes for
                                        // any VCItem that reaches here.
                                        IDEP = itemMisu.selectSingleNode("IDEP").text.Trim();
										if (IDEP != "")
										{
											if (System.Convert.ToInt32(IDEP) == PweIDEP)
											{
												// VCItem IDs come from ProgVoce, which this method
												// neither sets nor resets. Numbering continues from
												// whatever value the form holds, and the value is
												// used before the increment.
												StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<VCItem ID =\"" + ProgVoce.ToString() + "\">";
                                                ProgVoce++;
                                                 // Points at the ProgEP just assigned, linking this
                                                 // VCItem to the EPItem appended immediately before
                                                 // it.
                                                 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<IDEP>" + ProgEP.ToString() + "</IDEP>";
												 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<IDSC>-2</IDSC>";
												 // IDSC, DataMis and Flags are replaced with constant
												 // values; the source DataMis used by the filter is
												 // not carried over.
												 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<DataMis>" + data + "</DataMis>";
												 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<Flags>64</Flags>";
												 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + RilevaValoreNodo(itemMisu, "TipoLavoro");

                                                // Cleared because they still hold the price item's
                                                // values from the EPItem copy. If the lookups below
                                                // fail early, these empty defaults are what gets
                                                // written.
                                                IDSpCategoria = "";
                                                IDCategoria = "";
                                                IDSubCategoria = "";
                                                CodiceWBSMis = "";



                                                intIDSpCategoria = 0;
                                                intIDCategoria = 0;
                                                intIDSubCategoria = 0;


                                                // Any exception inside is swallowed, and the VCItem
                                                // is still written. Causes include a missing
                                                // IDSpCat, IDCat, IDSbCat or CodiceWBS child, a
                                                // non-numeric ID, or a category ID absent from
                                                // PweDatiGenerali. The strings keep whatever they
                                                // held at that moment, which may be empty or a raw
                                                // unshifted ID.
                                                try
                                                {

                                                    IDSpCategoria = itemMisu.selectSingleNode("IDSpCat").text.Trim();
                                                    IDCategoria = itemMisu.selectSingleNode("IDCat").text.Trim();
                                                    IDSubCategoria = itemMisu.selectSingleNode("IDSbCat").text.Trim();
                                                    CodiceWBSMis = itemMisu.selectSingleNode("CodiceWBS").text.Trim();

                                                    // An empty ID keeps its level at zero, so no
                                                    // definition is copied for that level and "0" is
                                                    // written.
                                                    if (IDSpCategoria != "")
                                                    { 
                                                        intIDSpCategoria = Convert.ToInt32(IDSpCategoria.Trim());
                                                    }

                                                    if (IDCategoria != "")
                                                    {
                                                        intIDCategoria = Convert.ToInt32(IDCategoria.Trim());
                                                    }

                                                    if (IDSubCategoria != "")
                                                    {
                                                        intIDSubCategoria = Convert.ToInt32(IDSubCategoria.Trim());
                                                    }
                                        
                                                    if (intIDSpCategoria > 0)
                                                    { 
                                                        // Worked example: IDSpCat 3 finds
                                                        // DGSuperCategorieItem with ID 3. Its XML is taken
                                                        // whole and the opening tag's ID is rewritten to
                                                        // 10003 before the append check.
                                                        MSXML2.IXMLDOMNode nodoSC = nodoRadice.selectSingleNode("/PweDocumento/PweDatiGenerali/PweDGCapitoliCategorie/PweDGSuperCategorie/DGSuperCategorieItem[@ID='" + IDSpCategoria + "']");

                                                        string valoreSC = nodoSC.selectSingleNode("DesSintetica").text.Trim();
                                                        
                                                        string strStringaSuperCategorie = nodoSC.xml;

                                                        intIDSpCategoria = intIDSpCategoria + PrgSpCategoria;
                                                        strStringaSuperCategorie = strStringaSuperCategorie.Replace("<DGSuperCategorieItem ID=\""
                                                            + IDSpCategoria + "\"", "<DGSuperCategorieItem ID=\"" + intIDSpCategoria.ToString() + "\">");

                                                        // Deduplication is by exact text. A super-category
                                                        // already present, whether added in this call or by
                                                        // the caller, is not appended again, so many VCItems
                                                        // sharing one add it once.
                                                        if (Stringa_SuperCategorie == null || !Stringa_SuperCategorie.Contains(strStringaSuperCategorie))
                                                        {
                                                            Stringa_SuperCategorie = Stringa_SuperCategorie + strStringaSuperCategorie;
                                                        }


                                                    }


                                                    // Same lookup, offset and text-based deduplication
                                                    // as for super-categories, applied to the category
                                                    // level.
                                                    if (intIDCategoria > 0)
                                                    {
                                                        MSXML2.IXMLDOMNode nodoC = nodoRadice.selectSingleNode("/PweDocumento/PweDatiGenerali/PweDGCapitoliCategorie/PweDGCategorie/DGCategorieItem[@ID='" + IDCategoria + "']");

                                                        string valoreC = nodoC.selectSingleNode("DesSintetica").text.Trim();

                                                        string strStringaCategorie = nodoC.xml;
                                                        intIDCategoria = intIDCategoria + PrgSpCategoria;
                                                        strStringaCategorie = strStringaCategorie.Replace("<DGCategorieItem ID=\""
                                                            + IDCategoria + "\"", "<DGCategorieItem ID=\"" + intIDCategoria.ToString() + "\">");

                                                        if (Stringa_Categorie == null || !Stringa_Categorie.Contains(strStringaCategorie))
                                                        {
                                                            Stringa_Categorie = Stringa_Categorie + strStringaCategorie;
                                                        }
                                                    }

                                                    // Same lookup, offset and text-based deduplication
                                                    // again, applied to the sub-category level.
                                                    if (intIDSubCategoria > 0)
                                                    {
                                                        MSXML2.IXMLDOMNode nodoSB = nodoRadice.selectSingleNode("/PweDocumento/PweDatiGenerali/PweDGCapitoliCategorie/PweDGSubCategorie/DGSubCategorieItem[@ID='" + IDSubCategoria + "']");

                                                        string valoreSB = nodoSB.selectSingleNode("DesSintetica").text.Trim();

                                                        string strStringaSubCategorie = nodoSB.xml;
                                                        intIDSubCategoria = intIDSubCategoria + PrgSpCategoria;
                                                        strStringaSubCategorie = strStringaSubCategorie.Replace("<DGSubCategorieItem ID=\""
                                                            + IDSubCategoria + "\"", "<DGSubCategorieItem ID=\"" + intIDSubCategoria.ToString() + "\">");

                                                        if (Stringa_SubCategorie == null || !Stringa_SubCategorie.Contains(strStringaSubCategorie))
                                                        {
                                                            Stringa_SubCategorie = Stringa_SubCategorie + strStringaSubCategorie;
                                                        }
                                                    }
                                                    
                                                    // The VCItem receives the shifted IDs, so they match
                                                    // the rewritten definitions. When a level was empty
                                                    // or not positive, "0" is written instead.
                                                    if (intIDSpCategoria > 0)
                                                    { 
                                                        IDSpCategoria = intIDSpCategoria.ToString();
                                                    }
                                                    else
                                                    { 
                                                        IDSpCategoria = "0";
                                                    }

                                                    if (intIDCategoria > 0)
                                                    {
                                                        IDCategoria = intIDCategoria.ToString();
                                                    }
                                                    else
                                                    {
                                                        IDCategoria = "0";
                                                    }

                                                    if (intIDSubCategoria > 0)
                                                    {
                                                        IDSubCategoria = intIDSubCategoria.ToString();
                                                    }
                                                    else
                                                    {
                                                        IDSubCategoria = "0";
                                                    }
                                                   
                                                }

                                                catch { }



                                                
                                               
                                                // Appended after the try block whatever happened
                                                // inside it, so every exported VCItem carries all
                                                // four tags, possibly with empty values.
                                                StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<IDSpCat>" + IDSpCategoria + "</IDSpCat>";
                                                StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<IDCat>" + IDCategoria + "</IDCat>";
                                                StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<IDSbCat>" + IDSubCategoria + "</IDSbCat>";
                                                StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<CodiceWBS>" + CodiceWBSMis + "</CodiceWBS>";

												 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<PgLM>0</PgLM>";

												 // Every row of the VCItem is copied, including rows
												 // that failed the filter.
												 MSXML2.IXMLDOMNodeList nodiRiga = itemMisu.selectNodes("PweVCMisure/RGItem");
                                                   // Restarts row numbering for this VCItem, so IDs
                                                   // never continue from the previous VCItem's rows.
                                                   IDMis = 2;

                                                foreach (IXMLDOMNode itemRiga2 in nodiRiga)
                                                {

                                                     // Each row gets its own PweVCMisure wrapper. A
                                                     // VCItem with three rows therefore yields three
                                                     // PweVCMisure elements holding RGItem IDs 2, 3 and
                                                     // 4.
                                                     StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<PweVCMisure>";

													 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<RGItem ID=\"" + IDMis.ToString() + "\">";
													 // IDVV is constant; the seven measure fields follow
													 // from the source row in this order.
													 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "<IDVV>-2</IDVV>";

													 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + RilevaValoreNodo(itemRiga2, "Descrizione");
													 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + RilevaValoreNodo(itemRiga2, "PartiUguali");
													 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + RilevaValoreNodo(itemRiga2, "Lunghezza");
													 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + RilevaValoreNodo(itemRiga2, "Larghezza");
													 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + RilevaValoreNodo(itemRiga2, "HPeso");
													 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + RilevaValoreNodo(itemRiga2, "Quantita");
													 StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + RilevaValoreNodo(itemRiga2, "Flags");
													 
                                                     StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "</RGItem>";
                                                     StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "</PweVCMisure>";
													 
                                                     IDMis++;
												}

											    
											    StringaMisurazioniEsistenti = StringaMisurazioniEsistenti + "</VCItem>";											 

											    // Leaves the one-element loop once the VCItem has
											    // been closed.
											    break;
                                            }
                                        }
									}

                                    // Ends the row loop, so each VCItem is written at most once
                                    // even when several of its rows pass the filter.
                                    break;
                                }
                            }
                            
                        }//fine controllo di una misurazione
                        
                    }
                }
            }

            // Only the category strings come back; price items and measurements stay in the two
            // fields.
            return Stringa_SuperCategorie + Stringa_Categorie + Stringa_SubCategorie;
            
        }


		#endregion


	}
}
