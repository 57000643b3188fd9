/*
 * Reads an .rrf measurement file, a line-based XML-like text file, into the shared static tables
 * and fields of Dichiarazioni_Globali. LeggiDatabase_Civil first resets counters, flags and tables
 * and calls RRD.AzzeraDbComputo. It then takes the file name from the workset or from
 * RRD.GetFileComputo and scans the file one line at a time. Single-line header tags fill the
 * document fields, while the Sincronizzazioni, Backup, TblEP, TblFrm and TblCmpt blocks are read
 * by nested loops up to their closing tag. Each record sits on one line, and
 * Dichiarazioni_Globali.TrovaInXml pulls its fields out by tag name.
 */
using System;
using System.Windows.Forms;
using Autodesk;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Windows;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

using KernelDichiarazioni;
using Microsoft.VisualBasic;


namespace KernelDichiarazioni
{
	public class RRD_Civil
	{
		public
			static PromptSelectionResult Selection;

		/// <summary>
		/// Loads the current .rrf file into the global price list (TblEP), formula (TblFrm) and
		/// measurement (TblCmpt) tables. It returns false only when a price entry fails the
		/// compatibility check. It returns true when there is no file name, when the file does not
		/// exist, or when every tariff passes.
		/// </summary>
		public
			static bool LeggiDatabase_Civil()
		{


			// Starts true and is only ever set to false, by the tariff compatibility check. It is
			// also used to show the blocking dialog just once, on the first failing tariff.
			bool FlagRecuperato;
			FlagRecuperato = true;


			// Azzero il flag di associazione a materiale.
			Dichiarazioni_Globali.Flag_Associazione_A_Materiale_Esistente = false;




			//Init dei Valori
			Dichiarazioni_Globali.TblFrm = new RecFormula[10000];
			// TblFrm and TblCmpt are reallocated on every load with fixed capacities, so the i
			// read from a record must stay below 10000 and 100000 respectively. TblEP is not
			// allocated here and is written by index into the existing array.
			Dichiarazioni_Globali.TblCmpt = new RecCmpt[100000];
			// The Max counters hold the highest record index read for each table, not a count of
			// records. For example, rows with i = 1, 2 and 7 leave MaxEP at 7.
			Dichiarazioni_Globali.MaxEP = 0;
			Dichiarazioni_Globali.MaxFrm = 0;
			Dichiarazioni_Globali.MaxCmpt = 0;

			//Load da .rrf
			string StrLet;
			long i;
			long k;
			string strMsg;

			System.IO.StreamReader mReader = null;
			Dichiarazioni_Globali.AvvisoUnitaMancanti = true;

			string strT;
			string StrDMP;
			string strDB;
			string StrDE;
			string StrDescBreve;

			int lngVal;
			// Only FileRec entries 1 to 5 are cleared, which are the five Listino slots filled
			// from the Sincronizzazioni block. A file without that block leaves them empty.
			Dichiarazioni_Globali.FileRec[1] = "";
			Dichiarazioni_Globali.FileRec[2] = "";
			Dichiarazioni_Globali.FileRec[3] = "";
			Dichiarazioni_Globali.FileRec[4] = "";
			Dichiarazioni_Globali.FileRec[5] = "";

			// Inizializzo i flags di syncro File
			Dichiarazioni_Globali.Sincronizza_SuperCapitoli = false;
			// The synchronization flags must start false because the reading loop only ever sets
			// them to true.
			Dichiarazioni_Globali.Sincronizza_Capitoli = false;
			Dichiarazioni_Globali.Sincronizza_SubCapitoli = false;
			Dichiarazioni_Globali.Sincronizza_IMDO = false;
			Dichiarazioni_Globali.Sincronizza_ISIC = false;
			Dichiarazioni_Globali.Sincronizza_IMAT = false;
			Dichiarazioni_Globali.Sincronizza_IATT = false;
			Dichiarazioni_Globali.Sincronizza_Analisi = false;



			//backup_rrf: Imposto a 0 il progressivo di backup salvataggio 
			Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti = 0;

			// The computo database is cleared before the file name checks, so even the early
			// returns below leave an emptied database with default Comune and Provincia.
			RRD.AzzeraDbComputo();
			// Default Comune and Provincia come from the language table and are replaced only if
			// the file contains the matching tags.
			Dichiarazioni_Globali.Comune = Kernel_Lingua.cl.Str(1602);
			Dichiarazioni_Globali.Provincia = Kernel_Lingua.cl.Str(1603);

			// An empty computo path counts as success: the method returns true after the reset,
			// without reading anything.
			if (RRD.GetFileComputo().Length < 1) { return FlagRecuperato; }


			//Leggo il file, se non c'era va bene così
			string NomeComputo;
			// When Workset_LeggiValori("O") succeeds, the workset's .rrf name replaces the one
			// from RRD.GetFileComputo.
			if (Dichiarazioni_Globali.Workset_LeggiValori("O"))
			{
				NomeComputo = Dichiarazioni_Globali.Workset_NomeFileRrf;
			}
			else
			{
				NomeComputo = RRD.GetFileComputo();
			}

			//Ovvio che il file deve esistere, no?
			if (System.IO.File.Exists(NomeComputo) == false) { return FlagRecuperato; }

			//Carico le tabelle
			mReader = System.IO.File.OpenText(NomeComputo);
			// Outer loop. Each line is tested against every header tag and section opener in turn.
			// A section opener hands control to an inner loop that consumes lines up to the
			// matching closing tag, and the next outer iteration then continues after that
			// section.
			while ((StrLet = mReader.ReadLine()) != null)
			{


				// Ciclo di lettura del file documento.

				StrLet = "  " + StrLet;



				// Dati del documento.

				if (StrLet.IndexOf("<NomeComputo>", 0) > 0)
				{
					// The two spaces prepended above make a tag at column 0 give an index of 2
					// rather than 0, so the "> 0" tests also match lines that begin with the tag.
					// The inner loops read raw lines, which is why they test with "> -1" or "< 0"
					// instead.
					Dichiarazioni_Globali.NomeComputo = Dichiarazioni_Globali.TrovaInXml("NomeComputo", StrLet);
				}

				if (StrLet.IndexOf("<Operatore>", 0) > 0)
				{
					Dichiarazioni_Globali.Operatore = Dichiarazioni_Globali.TrovaInXml("Operatore", StrLet);
				}

				if (StrLet.IndexOf("<Comune>", 0) > 0)
				{
					Dichiarazioni_Globali.Comune = Dichiarazioni_Globali.TrovaInXml("Comune", StrLet);
				}

				if (StrLet.IndexOf("<Provincia>", 0) > 0)
				{
					Dichiarazioni_Globali.Provincia = Dichiarazioni_Globali.TrovaInXml("Provincia", StrLet);
				}

				if (StrLet.IndexOf("<Oggetto>", 0) > 0)
				{
					Dichiarazioni_Globali.Oggetto = Dichiarazioni_Globali.TrovaInXml("Oggetto", StrLet);
				}

				if (StrLet.IndexOf("<Committente>", 0) > 0)
				{
					Dichiarazioni_Globali.Committente = Dichiarazioni_Globali.TrovaInXml("Committente", StrLet);
				}

				if (StrLet.IndexOf("<ParteOpera>", 0) > 0)
				{
					Dichiarazioni_Globali.ParteOpera = Dichiarazioni_Globali.TrovaInXml("ParteOpera", StrLet);
				}

				if (StrLet.IndexOf("<Impresa>", 0) > 0)
				{
					Dichiarazioni_Globali.Impresa = Dichiarazioni_Globali.TrovaInXml("Impresa", StrLet);
				}




				// Dati FlagSyncro.

				if (StrLet.IndexOf("<Sincronizzazioni>", 0) > 0)
				{
					// Every line inside the block reassigns all five FileRec entries, so each slot
					// keeps whatever TrovaInXml returns for the last line before the closing tag.
					// The flags only switch on, so a "1" on any line of the block keeps that flag
					// true.
					while ((StrLet = mReader.ReadLine()) != null && StrLet.IndexOf("</Sincronizzazioni>", 0) < 0)
					{
						Dichiarazioni_Globali.FileRec[1] = Dichiarazioni_Globali.TrovaInXml("Listino_1", StrLet);
						Dichiarazioni_Globali.FileRec[2] = Dichiarazioni_Globali.TrovaInXml("Listino_2", StrLet);
						Dichiarazioni_Globali.FileRec[3] = Dichiarazioni_Globali.TrovaInXml("Listino_3", StrLet);
						Dichiarazioni_Globali.FileRec[4] = Dichiarazioni_Globali.TrovaInXml("Listino_4", StrLet);
						Dichiarazioni_Globali.FileRec[5] = Dichiarazioni_Globali.TrovaInXml("Listino_5", StrLet);

						if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_SuperCapitoli", StrLet) == "1") { Dichiarazioni_Globali.Sincronizza_SuperCapitoli = true; }
						if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_Capitoli", StrLet) == "1") { Dichiarazioni_Globali.Sincronizza_Capitoli = true; }
						if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_SubCapitoli", StrLet) == "1") { Dichiarazioni_Globali.Sincronizza_SubCapitoli = true; }
						if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_IMDO", StrLet) == "1") { Dichiarazioni_Globali.Sincronizza_IMDO = true; }
						if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_ISIC", StrLet) == "1") { Dichiarazioni_Globali.Sincronizza_ISIC = true; }
						if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_IMAT", StrLet) == "1") { Dichiarazioni_Globali.Sincronizza_IMAT = true; }
						if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_IATT", StrLet) == "1") { Dichiarazioni_Globali.Sincronizza_IATT = true; }
						if (Dichiarazioni_Globali.TrovaInXml("Sincronizza_Analisi", StrLet) == "1") { Dichiarazioni_Globali.Sincronizza_Analisi = true; }



					}
					// A null line means the file ended inside the block. The outer loop is left
					// here because the following IndexOf calls on StrLet would fail on null.
					if (StrLet == null) { break; }
				}

				// Dati Backup.
				if (StrLet.IndexOf("<Backup>", 0) > 0)
				{
					while ((StrLet = mReader.ReadLine()) != null && StrLet.IndexOf("</Backup>", 0) < 0)
					{
						// Each line in the Backup block overwrites the counter. Convert.ToInt32
						// throws on non-numeric text, and nothing in this method catches that.
						Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("ProgressivoSalvataggiEseguiti", StrLet));
					}
					if (StrLet == null) { break; }
				}




				//Tabella elenco prezzi
				if (StrLet.IndexOf("<TblEP>", 0) > 0)
				{

					// Price list block. A row counts as complete only when it holds both the <i>
					// tag and the closing </FileNameDocumento> tag, the latter being treated as
					// the last field of a full record.
					while ((StrLet = mReader.ReadLine()) != null && StrLet.IndexOf("</TblEP>") < 0)
					{
						//Recupero i dati			 
						if (StrLet.IndexOf("<i>", 0) > -1 && StrLet.IndexOf("</FileNameDocumento>", 0) > -1)
						{

							// The record's own i is used directly as the array slot, so rows may
							// come in any order and gaps leave default entries.
							i = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", StrLet));

							if (Dichiarazioni_Globali.MaxEP < i) { Dichiarazioni_Globali.MaxEP = i; }

							Dichiarazioni_Globali.TblEP[i].IdEP = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdEP", StrLet));
							Dichiarazioni_Globali.TblEP[i].Tariffa = Dichiarazioni_Globali.TrovaInXml("Tariffa", StrLet);

							// Verifica di conformità del file rrf.
							Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile = false;
							// A tariff is rejected when it has no " | " separator and
							// VerificaDetrazione also refuses it. Reading still continues, but the
							// method will return false.
							if ((Dichiarazioni_Globali.TblEP[i].Tariffa.IndexOf(" | ") == -1) && (Dichiarazioni_Globali.VerificaDetrazione(Dichiarazioni_Globali.TblEP[i].Tariffa) == false))
							{
								// Only the first rejected tariff shows the stop dialog, because
								// FlagRecuperato is false for every one after it.
								if (FlagRecuperato == true)
								{
									MessageBox.Show("Attenzione!" + "\n" + "\n" + "Il file contenente le misurazioni (rrf):" +
										"\n" + "\n" + NomeComputo + "\n" + "\n" +
										"non è valido è corrotto oppure è stato gestito da applicazioni di terze parti non compatibili con Computi in Cloud!" +
										"\n" + "\n" + "NON E' POSSIBILE PROSEGUIRE IN QUESTO ISTANTE!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
								}

								FlagRecuperato = false;
								Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile = true;
							}

							// Descriptions are stored on a single line with CarattereACapo in
							// place of each line break, and the Replace restores real newlines.
							// The same decoding is applied to DesEstesa and DesBreve.
							StrDMP = Dichiarazioni_Globali.TrovaInXml("DesRidotta", StrLet).ToString().Trim();
							StrDMP = StrDMP.Replace(Dichiarazioni_Globali.CarattereACapo, System.Environment.NewLine);
							Dichiarazioni_Globali.TblEP[i].DesSintetica = StrDMP;

							StrDE = Dichiarazioni_Globali.TrovaInXml("DesEstesa", StrLet).ToString().Trim();
							StrDE = StrDE.Replace(Dichiarazioni_Globali.CarattereACapo, System.Environment.NewLine);
							Dichiarazioni_Globali.TblEP[i].DesEstesa = StrDE;

							StrDescBreve = Dichiarazioni_Globali.TrovaInXml("DesBreve", StrLet).ToString().Trim();
							StrDescBreve = StrDescBreve.Replace(Dichiarazioni_Globali.CarattereACapo, System.Environment.NewLine);
							Dichiarazioni_Globali.TblEP[i].DesBreve = StrDescBreve;

							// Gestione difetto segnalato dall'utilizzo di Eco-Detrazioni poichè il valore della descrizione estesa è risultato assente.
							try
							{
								// An extended or short description saved as "0" is filled with the
								// synthetic description, provided that one is not empty.
								if (Dichiarazioni_Globali.TblEP[i].DesSintetica != "")
								{
									if (Dichiarazioni_Globali.TblEP[i].DesEstesa == "0") { Dichiarazioni_Globali.TblEP[i].DesEstesa = Dichiarazioni_Globali.TblEP[i].DesSintetica; }
									if (Dichiarazioni_Globali.TblEP[i].DesBreve == "0") { Dichiarazioni_Globali.TblEP[i].DesBreve = Dichiarazioni_Globali.TblEP[i].DesSintetica; }
								}
							}
							catch
							{ }

							Dichiarazioni_Globali.TblEP[i].UnMisura = Dichiarazioni_Globali.TrovaInXml("UnMisura", StrLet);
							Dichiarazioni_Globali.TblEP[i].Prezzo1 = Dichiarazioni_Globali.TrovaInXml("Prezzo1", StrLet);
							Dichiarazioni_Globali.TblEP[i].TipoFormato = Dichiarazioni_Globali.TrovaInXml("TipoFormato", StrLet);
							Dichiarazioni_Globali.TblEP[i].Versione = Dichiarazioni_Globali.TrovaInXml("Versione", StrLet);
							Dichiarazioni_Globali.TblEP[i].FileNameDocumento = Dichiarazioni_Globali.TrovaInXml("FileNameDocumento", StrLet);
						}
						else
						{   //Controllo dati mancanti
							// Incomplete price row. When both i and IdEP are positive, the fields
							// are stored raw, with no trimming, no newline decoding and no
							// compatibility check, and the user is shown what was recovered.
							// Otherwise only a notice is shown and nothing is stored.
							i = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", StrLet));
							k = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdEP", StrLet));
							if (i > 0 && k > 0)
							{
								if (Dichiarazioni_Globali.MaxEP < i) { Dichiarazioni_Globali.MaxEP = i; }
								Dichiarazioni_Globali.TblEP[i].IdEP = k;
								Dichiarazioni_Globali.TblEP[i].Tariffa = Dichiarazioni_Globali.TrovaInXml("Tariffa", StrLet);
								Dichiarazioni_Globali.TblEP[i].DesSintetica = Dichiarazioni_Globali.TrovaInXml("DesRidotta", StrLet);
								Dichiarazioni_Globali.TblEP[i].DesBreve = Dichiarazioni_Globali.TrovaInXml("DesBreve", StrLet);
								Dichiarazioni_Globali.TblEP[i].DesEstesa = Dichiarazioni_Globali.TrovaInXml("DesEstesa", StrLet);
								Dichiarazioni_Globali.TblEP[i].UnMisura = Dichiarazioni_Globali.TrovaInXml("UnMisura", StrLet);
								Dichiarazioni_Globali.TblEP[i].Prezzo1 = Dichiarazioni_Globali.TrovaInXml("Prezzo1", StrLet);
								Dichiarazioni_Globali.TblEP[i].TipoFormato = Dichiarazioni_Globali.TrovaInXml("TipoFormato", StrLet);
								Dichiarazioni_Globali.TblEP[i].Versione = Dichiarazioni_Globali.TrovaInXml("Versione", StrLet);
								Dichiarazioni_Globali.TblEP[i].FileNameDocumento = Dichiarazioni_Globali.TrovaInXml("FileNameDocumento", StrLet);

								strMsg = Kernel_Lingua.cl.Str(393) + System.Environment.NewLine;
								strMsg = strMsg + NomeComputo;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(394) + System.Environment.NewLine;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(395) + k.ToString();
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(396) + Dichiarazioni_Globali.TblEP[i].Tariffa;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(397) + Dichiarazioni_Globali.TblEP[i].DesSintetica;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(398) + Dichiarazioni_Globali.TblEP[i].UnMisura;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(399) + Dichiarazioni_Globali.TblEP[i].Prezzo1;
								strMsg = strMsg + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(400);



								MessageBox.Show(strMsg, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								strMsg = Kernel_Lingua.cl.Str(393) + System.Environment.NewLine;
								strMsg = strMsg + NomeComputo;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(401) + System.Environment.NewLine;
								strMsg = strMsg + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(400);
								MessageBox.Show(strMsg, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
					}



					// After the loop, StrLet holds either null (end of file) or the closing line.
					// Message 238 appears when the file ended before </TblEP> or when the closing
					// tag is not at the very start of its line.
					if (StrLet == null || StrLet.IndexOf("</TblEP>") != 0)
					{
						MessageBox.Show(Kernel_Lingua.cl.Str(238), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					if (StrLet == null) { break; }
				}




				//Tabella Formule
				long lngCntI;
				lngCntI = 0;
				// Formula block. Here a complete row is recognized by the <i> tag together with
				// the closing </TipoEntita> tag.
				if (StrLet.IndexOf("<TblFrm>", 0) > 0)
				{

					while ((StrLet = mReader.ReadLine()) != null && StrLet.IndexOf("</TblFrm>", 0) < 0)
					{
						// Recupero i dati.
						if (StrLet.IndexOf("<i>", 0) > -1 && StrLet.IndexOf("</TipoEntita>", 0) > -1)
						{

							i = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", StrLet));

							if (Dichiarazioni_Globali.MaxFrm < i) { Dichiarazioni_Globali.MaxFrm = i; }

							Dichiarazioni_Globali.TblFrm[i].IdFrm = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", StrLet));
							Dichiarazioni_Globali.TblFrm[i].IdEP = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdEP", StrLet));
							Dichiarazioni_Globali.TblFrm[i].NomeFrm = Dichiarazioni_Globali.TrovaInXml("NomeFrm", StrLet);
							Dichiarazioni_Globali.TblFrm[i].Commento = Dichiarazioni_Globali.TrovaInXml("Commento", StrLet);

							strDB = Dichiarazioni_Globali.TrovaInXml("Descrizione", StrLet).ToString().Trim();
							strDB = strDB.Replace(Dichiarazioni_Globali.CarattereACapo, System.Environment.NewLine);
							Dichiarazioni_Globali.TblFrm[i].Descrizione = strDB;

							strT = Dichiarazioni_Globali.TrovaInXml("Intestazione", StrLet).ToString().Trim();
							strT = strT.Replace(Dichiarazioni_Globali.CarattereACapo, System.Environment.NewLine);
							Dichiarazioni_Globali.TblFrm[i].Intestazione = strT;

							// TipoLavoro goes through Convert.ToInt32 without a try, so a
							// non-numeric value throws out of the method. The boolean fields
							// further down fall back to defaults instead.
							lngVal = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("TipoLavoro", StrLet).ToString().Trim());
							Dichiarazioni_Globali.TblFrm[i].TipoLavoro = lngVal;

							Dichiarazioni_Globali.TblFrm[i].PartiUguali = Dichiarazioni_Globali.TrovaInXml("PartiUguali", StrLet);
							Dichiarazioni_Globali.TblFrm[i].Lunghezza = Dichiarazioni_Globali.TrovaInXml("Lunghezza", StrLet);

							Dichiarazioni_Globali.TblFrm[i].Condizioni = "";
							Dichiarazioni_Globali.TblFrm[i].Condizioni = Dichiarazioni_Globali.TrovaInXml("Condizioni", StrLet);

							Dichiarazioni_Globali.TblFrm[i].Larghezza = Dichiarazioni_Globali.TrovaInXml("Larghezza", StrLet);
							Dichiarazioni_Globali.TblFrm[i].HPeso = Dichiarazioni_Globali.TrovaInXml("HPeso", StrLet);

							try
							{
								// A FlagNeg value that cannot be parsed as a boolean becomes
								// false. Multiriga below is handled the same way.
								Dichiarazioni_Globali.TblFrm[i].FlagNeg = System.Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("FlagNeg", StrLet));
							}
							catch
							{
								Dichiarazioni_Globali.TblFrm[i].FlagNeg = false;

							}

							try
							{ Dichiarazioni_Globali.TblFrm[i].Multiriga = System.Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("Multiriga", StrLet)); }
							catch
							{ Dichiarazioni_Globali.TblFrm[i].Multiriga = false; }

							Dichiarazioni_Globali.TblFrm[i].TipoEntita = Dichiarazioni_Globali.TrovaInXml("TipoEntita", StrLet);
							Dichiarazioni_Globali.TblFrm[i].Fase = Dichiarazioni_Globali.TrovaInXml("Fase", StrLet);
							// A phase stored as "0" is mapped to "C". This mapping is applied only
							// to complete rows.
							if (Dichiarazioni_Globali.TblFrm[i].Fase == "0") { Dichiarazioni_Globali.TblFrm[i].Fase = "C"; }

							try
							{
								// Detrazione_Strato defaults to true when it cannot be parsed, but
								// the check below keeps it only for entities whose type is "MURI"
								// in any case. For example, "Muri" keeps the parsed value, while
								// "Solai" is forced to false.
								Dichiarazioni_Globali.TblFrm[i].Detrazione_Strato = System.Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("Detrazione_Strato", StrLet));
							}
							catch
							{
								Dichiarazioni_Globali.TblFrm[i].Detrazione_Strato = true;
							}

							if (Dichiarazioni_Globali.TblFrm[i].TipoEntita.ToUpper() != "MURI")
							{
								Dichiarazioni_Globali.TblFrm[i].Detrazione_Strato = false;
							}



							// Correzione automatica per il passaggio a ISIT 2023.
							StrLet = Dichiarazioni_Globali.TblFrm[i].NomeFrm.Trim();
							if (StrLet != "")
							{
								// A name matches only when it is strictly longer than
								// Confronto_Ep_Strati and starts with it. With a 6-character
								// prefix, a name of exactly those 6 characters is not converted. A
								// match retypes the formula as "Materiali", forces
								// Detrazione_Strato to true and raises the global
								// material-association flag.
								if (StrLet.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)
								{
									StrLet = StrLet.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length);

									if (StrLet == Kernel_Lingua.cl.Confronto_Ep_Strati)
									{
										Dichiarazioni_Globali.TblFrm[i].TipoEntita = "Materiali";
										Dichiarazioni_Globali.Flag_Associazione_A_Materiale_Esistente = true;
										Dichiarazioni_Globali.TblFrm[i].Detrazione_Strato = true;
									}
								}
							}


						}
						else
						{   //Controllo dati mancanti
							// Incomplete formula row. When i and IdFrm are both positive, the
							// fields are stored without newline decoding, without the "0" to "C"
							// phase mapping, without the MURI rule and without the
							// Confronto_Ep_Strati conversion. The recovered values are then listed
							// in a dialog.
							i = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", StrLet));
							k = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", StrLet));
							if (i > 0 && k > 0)
							{
								if (Dichiarazioni_Globali.MaxFrm < i) { Dichiarazioni_Globali.MaxFrm = i; }
								Dichiarazioni_Globali.TblFrm[i].IdFrm = k;
								Dichiarazioni_Globali.TblFrm[i].IdEP = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdEP", StrLet));
								Dichiarazioni_Globali.TblFrm[i].NomeFrm = Dichiarazioni_Globali.TrovaInXml("NomeFrm", StrLet);
								Dichiarazioni_Globali.TblFrm[i].Commento = Dichiarazioni_Globali.TrovaInXml("Commento", StrLet);
								Dichiarazioni_Globali.TblFrm[i].Descrizione = Dichiarazioni_Globali.TrovaInXml("Descrizione", StrLet);
								Dichiarazioni_Globali.TblFrm[i].Intestazione = Dichiarazioni_Globali.TrovaInXml("Intestazione", StrLet);
								Dichiarazioni_Globali.TblFrm[i].TipoLavoro = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("TipoLavoro", StrLet));
								Dichiarazioni_Globali.TblFrm[i].PartiUguali = Dichiarazioni_Globali.TrovaInXml("PartiUguali", StrLet);
								Dichiarazioni_Globali.TblFrm[i].Lunghezza = Dichiarazioni_Globali.TrovaInXml("Lunghezza", StrLet);
								Dichiarazioni_Globali.TblFrm[i].Condizioni = "";
								Dichiarazioni_Globali.TblFrm[i].Condizioni = Dichiarazioni_Globali.TrovaInXml("Condizioni", StrLet);
								Dichiarazioni_Globali.TblFrm[i].Larghezza = Dichiarazioni_Globali.TrovaInXml("Larghezza", StrLet);
								Dichiarazioni_Globali.TblFrm[i].HPeso = Dichiarazioni_Globali.TrovaInXml("HPeso", StrLet);

								try
								{
									Dichiarazioni_Globali.TblFrm[i].FlagNeg = System.Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("FlagNeg", StrLet));
								}
								catch
								{ Dichiarazioni_Globali.TblFrm[i].FlagNeg = false; }


								try
								{ Dichiarazioni_Globali.TblFrm[i].Multiriga = System.Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("Multiriga", StrLet)); }
								catch
								{ Dichiarazioni_Globali.TblFrm[i].Multiriga = false; }

								Dichiarazioni_Globali.TblFrm[i].TipoEntita = Dichiarazioni_Globali.TrovaInXml("TipoEntita", StrLet);
								Dichiarazioni_Globali.TblFrm[i].Fase = Dichiarazioni_Globali.TrovaInXml("Fase", StrLet);

								try
								{
									Dichiarazioni_Globali.TblFrm[i].Detrazione_Strato = System.Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("Detrazione_Strato", StrLet));
								}
								catch
								{
									Dichiarazioni_Globali.TblFrm[i].Detrazione_Strato = true;
								}


								strMsg = Kernel_Lingua.cl.Str(402) + System.Environment.NewLine;
								strMsg = strMsg + NomeComputo;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(403) + System.Environment.NewLine;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(404) + k.ToString();
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(405) + Dichiarazioni_Globali.TblFrm[i].IdEP.ToString();
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(406) + Dichiarazioni_Globali.TblFrm[i].NomeFrm;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(407) + Dichiarazioni_Globali.TblFrm[i].Commento;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(408) + Dichiarazioni_Globali.TblFrm[i].Descrizione;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(409) + Dichiarazioni_Globali.TblFrm[i].Intestazione;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(409) + Dichiarazioni_Globali.TblFrm[i].TipoLavoro.ToString();
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(409) + Dichiarazioni_Globali.TblFrm[i].PartiUguali;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(410) + Dichiarazioni_Globali.TblFrm[i].Lunghezza;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(411) + Dichiarazioni_Globali.TblFrm[i].Larghezza;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(412) + Dichiarazioni_Globali.TblFrm[i].HPeso;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(413) + Dichiarazioni_Globali.TblFrm[i].FlagNeg.ToString();
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(414) + Dichiarazioni_Globali.TblFrm[i].Multiriga.ToString();
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(415) + Dichiarazioni_Globali.TblFrm[i].TipoEntita;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(416) + Dichiarazioni_Globali.TblFrm[i].Fase;
								strMsg = strMsg + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(400);
								System.Windows.Forms.MessageBox.Show(strMsg, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);

							}
							else
							{
								strMsg = Kernel_Lingua.cl.Str(418) + System.Environment.NewLine;
								strMsg = strMsg + NomeComputo;
								strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(419) + System.Environment.NewLine;
								strMsg = strMsg + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(400);
								MessageBox.Show(strMsg, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
					}




					// Same end check as for the price list, using message 239 for the formula
					// table.
					if (StrLet == null || StrLet.IndexOf("</TblFrm>") != 0)
					{
						MessageBox.Show(Kernel_Lingua.cl.Str(239), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					if (StrLet == null) { break; }


				}




				//Tabella Cmpt
				long lngCntCmpt;
				long lngCntJ;
				int IdFrmCons;
				string IdEntCons;
				string TipoEntCons;
				int NumProgMisCons;
				bool FlagFCS;
				// Measurement block. Unlike the other blocks, this loop stops only on a line that
				// is exactly "</TblCmpt>" with no surrounding whitespace.
				if (StrLet.IndexOf("<TblCmpt>", 0) > 0)
				{

					lngCntCmpt = -1;
					while ((StrLet = mReader.ReadLine()) != null && StrLet != "</TblCmpt>")
					{

						//Recupero i dati
						if (StrLet.IndexOf("<i>", 0) > -1 && StrLet.IndexOf("</TipoEnt>", 0) > -1)
						{

							i = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", StrLet));
							// lngCntCmpt records the index of the first complete row, which is
							// where the duplicate scan below begins.
							if (lngCntCmpt == -1) { lngCntCmpt = i; }
							// MaxCmpt is raised before the duplicate check, so a skipped duplicate
							// can still become the highest index.
							if (Dichiarazioni_Globali.MaxCmpt < i) { Dichiarazioni_Globali.MaxCmpt = i; }
							//Recupero valori per conferma
							IdFrmCons = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", StrLet));
							IdEntCons = Dichiarazioni_Globali.TrovaInXml("IdEnt", StrLet);
							TipoEntCons = Dichiarazioni_Globali.TrovaInXml("TipoEnt", StrLet);
							NumProgMisCons = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("NumProgMis", StrLet));
							//Conf.
							lngCntJ = lngCntCmpt;
							FlagFCS = false;
							// Duplicate check. The slots from the first index up to i-1 are
							// compared on IdFrm, IdEnt, TipoEnt and NumProgMis. For example, with
							// the first row at 1, a row at 5 that equals slot 3 on all four fields
							// leaves TblCmpt[5] untouched. Each row scans all earlier slots, so
							// the total work grows quadratically with the number of rows.
							while (lngCntJ < i)
							{
								if (Dichiarazioni_Globali.TblCmpt[lngCntJ].IdFrm == IdFrmCons && Dichiarazioni_Globali.TblCmpt[lngCntJ].IdEnt == IdEntCons && Dichiarazioni_Globali.TblCmpt[lngCntJ].TipoEnt == TipoEntCons && Dichiarazioni_Globali.TblCmpt[lngCntJ].NumProgMis == NumProgMisCons) { FlagFCS = true; }
								lngCntJ = lngCntJ + 1;
							}

							if (FlagFCS == false)
							{
								Dichiarazioni_Globali.TblCmpt[i].TipoEnt = Dichiarazioni_Globali.TrovaInXml("TipoEnt", StrLet);
								Dichiarazioni_Globali.TblCmpt[i].IdFrm = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", StrLet));
								Dichiarazioni_Globali.TblCmpt[i].IdEnt = Dichiarazioni_Globali.TrovaInXml("IdEnt", StrLet);
								Dichiarazioni_Globali.TblCmpt[i].NumProgMis = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("NumProgMis", StrLet));

							}
						}
						else
						{   //Controllo dati mancanti
							// Incomplete measurement rows are only reported to the user and are
							// never stored in TblCmpt.
							i = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", StrLet));
							k = System.Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", StrLet));
							strMsg = Kernel_Lingua.cl.Str(420) + System.Environment.NewLine;
							strMsg = strMsg + NomeComputo;
							strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(421) + System.Environment.NewLine;
							strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(404) + k.ToString();
							strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(422) + Dichiarazioni_Globali.TrovaInXml("IdEnt", StrLet);
							strMsg = strMsg + System.Environment.NewLine + Kernel_Lingua.cl.Str(423) + Dichiarazioni_Globali.TrovaInXml("TipoEnt", StrLet);
							strMsg = strMsg + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(400);
							MessageBox.Show(strMsg, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);

						}


					}

					// Message 240 is shown when the file ended inside the block or when the line
					// that closed the block does not start with </TblCmpt>. The try makes any
					// failure during this check show the same message.
					try
					{
						if (StrLet != null)
						{
							if (StrLet.IndexOf("</TblCmpt>") != 0)
							{
								MessageBox.Show(Kernel_Lingua.cl.Str(240), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
						else
						{
							MessageBox.Show(Kernel_Lingua.cl.Str(240), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					catch
					{
						MessageBox.Show(Kernel_Lingua.cl.Str(240), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}


				}


			}
			// The reader is closed only on this path. An exception thrown earlier in the method
			// leaves before reaching it.
			mReader.Close();
			mReader.Dispose();

			// FCarDb is cleared once the whole file has been read, before the result is returned.
			Dichiarazioni_Globali.FCarDb = false;
			return FlagRecuperato;
		}
	}
}
