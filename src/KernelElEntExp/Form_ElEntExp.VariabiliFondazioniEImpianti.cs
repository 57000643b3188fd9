/*
 * Reads the measurements of a Revit element into the form's shared fields by walking its
 * parameters and matching each one by its exact display name in several languages. Every length is
 * converted from feet to meters with 0.3048, areas with 0.3048 squared and volumes with 0.3048
 * cubed. Missing values are then derived from the ones found, such as thickness or height as
 * volume over area, or perimeter as twice length plus width. A method changes only the fields it
 * assigns: a field whose parameter is absent keeps the value it held before the call, and the zero
 * tests in the fallbacks treat that value as already known. On any exception the element's Id is
 * prepended to ElencoEntitaNonComputate and ErrNuCarVar is incremented; only CarVarVani reports
 * success through a return value.
 */
using KernelDichiarazioni;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KernelElEntExp {
	public partial class Form_ElEntExp : System.Windows.Forms.Form {

		/// <summary>
		/// //METODO: CarVarFondazioni
		/// Carga en variables (alimentación en unidades de metros)
		/// </summary>
		public void CarVarFondazioni(Autodesk.Revit.DB.Element Elem) {
			// "Element" es la familia que se va a analizar
			try {
				//Reviso variables de tipo parametro
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters; // Se establece lista de parametros para elemento a analizar				
				// CarVarFondazioni works in four stages: it reads the instance parameters, falls
				// back to the type (Symbol) parameters when length or width is still zero,
				// recomputes area and volume for two named families, and then derives height,
				// perimeter and FoSvil from whatever is set by then.
				if (!ElemPars.IsEmpty) {
					// The set is walked with a forward iterator, and Current is cast to Parameter
					// for each step.
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator(); 
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current; // Parametro en 
						// Nombra es el nombre del parametro
						string Nombra = ParAct.Definition.Name;
						// Names are compared exactly and case-sensitively. When several parameters
						// match, the one that comes later in the iteration sets the final value.
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Larghezza" || Nombra == "Largeur" || Nombra == "Width" || Nombra == "Anchura" || Nombra == "Breite") {
							FoLarg = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Spessore" || Nombra == "Epaisseur" || Nombra == "Thickness" || Nombra == "Grosor" || Nombra == "Dicke") {
							// Thickness keeps the first value it receives, and later matches are
							// ignored. If FoSpes is already nonzero on entry, no instance
							// thickness is read at all.
							if (FoSpes == 0){ FoSpes = ParAct.AsDouble()*0.3048; }
						}
						if (Nombra == "Perimetro" || Nombra == "Périmètre" || Nombra == "Perímetro" || Nombra == "Perimeter" || Nombra == "Umfang") {
							FoPeri = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Area" || Nombra == "Surface" || Nombra == "Área" || Nombra == "Fläche") {
							// Area is reported in square feet, so it is multiplied by 0.3048
							// twice. For example, 10 ft² becomes about 0.929 m².
							FoArea = ParAct.AsDouble()*0.3048*0.3048;
						}
						if (Nombra == "Volume" || Nombra == "Volumen") {
							// Volume is in cubic feet. For example, 100 ft³ becomes about 2.832
							// m³.
							FoVolu = ParAct.AsDouble()*0.3048*0.3048*0.3048;
						}
					}
					// This fills a missing thickness as volume over area, for example 2 m³ / 4 m²
					// = 0.5 m. Because both values must be positive, no division by zero can
					// happen.
					if (FoSpes == 0 && FoVolu > 0 && FoArea > 0)
					{ FoSpes = (FoVolu)/(FoArea); }
				}

				// Si lunghezza o larghezza son zero, reviso tipoFondazione
				// a) Se es redondo, tomo diámetro
				if (FoLung == 0 || FoLarg == 0) {
					// The second pass reads type parameters. The cast throws for an element that
					// is not a FamilyInstance, which jumps to the outer catch; values already read
					// from the instance stay set.
					ElemPars = ((Autodesk.Revit.DB.FamilyInstance)Elem).Symbol.Parameters; // Se establece lista de parametros para elemento a analizar
					if (!ElemPars.IsEmpty) {
						Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator(); 
						while (ParIte.MoveNext()) { // Se recorre la lista
							Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current; // Parametro en 
							// Nombra es el nombre del parametro
							string Nombra = ParAct.Definition.Name;
							// Names are matched by lowercase substring, and a zero value is
							// skipped. The diameter is halved into both FoLung and FoLarg, and the
							// area is πr². For example, 2 ft gives 0.6096 m, so r = 0.3048 m and
							// the area is about 0.292 m².
							if (Nombra.ToLower().IndexOf("diametro") >= 0 && ParAct.AsDouble() > 0) {
								FoLung = ParAct.AsDouble()*0.3048/2;
								FoLarg = ParAct.AsDouble()*0.3048/2;
								FoArea = FoLung*FoLung*Math.PI;
							}
							if (Nombra.ToLower().IndexOf("diameter") >= 0 && ParAct.AsDouble() > 0) {
								FoLung = ParAct.AsDouble()*0.3048/2; 
								FoLarg = ParAct.AsDouble()*0.3048/2; 
								FoArea = FoLung*FoLung*Math.PI;
							}
							// A radius is used as it is, without halving, and the area is again
							// πr².
							if (Nombra.ToLower().IndexOf("raggio") >= 0 && ParAct.AsDouble() > 0) {
								FoLung = ParAct.AsDouble()*0.3048;   
								FoLarg = ParAct.AsDouble()*0.3048;   
								FoArea = FoLung*FoLung*Math.PI;
							}
							if (Nombra.ToLower().IndexOf("radius") >= 0 && ParAct.AsDouble() > 0) {
								FoLung = ParAct.AsDouble()*0.3048;   
								FoLarg = ParAct.AsDouble()*0.3048;   
								FoArea = FoLung*FoLung*Math.PI;
							}
							// Length and width matched in the type pass can replace the radius
							// values. Which one wins depends on which parameter comes later in the
							// iteration.
							if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
								FoLung = ParAct.AsDouble()*0.3048;
							}
							if (Nombra == "Larghezza" || Nombra == "Largeur" || Nombra == "Width" || Nombra == "Anchura" || Nombra == "Breite") {
								FoLarg = ParAct.AsDouble()*0.3048;
							}
							if (Nombra == "Spessore" || Nombra == "Epaisseur" || Nombra == "Thickness" || Nombra == "Grosor" || Nombra == "Dicke") {
								// Unlike the instance pass, thickness here overwrites any earlier
								// value. Both comparisons in the next condition test the same
								// name.
								FoSpes = ParAct.AsDouble()*0.3048;
							}
							if (Nombra == "Spessore fondazione" || Nombra == "Spessore fondazione") {
								FoSpes = ParAct.AsDouble()*0.3048;
							}
						}
					}
				}

				// The runtime type name is compared against both namespace spellings of
				// FamilyInstance.
				if (Elem.GetType().ToString() == "Autodesk.Revit.Elements.FamilyInstance" || Elem.GetType().ToString() == "Autodesk.Revit.DB.FamilyInstance") {
					//Al trovarsi in posizione orizzontale, per rebaixados
					//El área corrige la superficie.
					try { 
						// For these two family names, area and volume are rebuilt from length,
						// width and thickness, replacing any Area or Volume parameter read
						// earlier. For example, 2 × 1.5 × 0.5 gives an area of 3 m² and a volume
						// of 1.5 m³. The inner catch ignores any failure while reading the family
						// name and keeps the earlier values.
						if (((Autodesk.Revit.DB.FamilyInstance)Elem).Symbol.Family.Name.ToString()=="Plinto")
						{
							FoArea = FoLung*FoLarg;
							FoVolu = FoArea*FoSpes;
						}
						if (((Autodesk.Revit.DB.FamilyInstance)Elem).Symbol.Family.Name.ToString()=="Fondazione - Rettangolare")
						{ 
							FoArea = FoLung*FoLarg;
							FoVolu = FoArea*FoSpes;
						}
					} catch {}
				}

				// A missing height is taken as volume over area, for example 1.5 m³ / 3 m² = 0.5
				// m. This line must run before the FoSvil line, which needs the height.
				if (FoAlte == 0 && FoArea > 0 && FoVolu > 0) { FoAlte = FoVolu/FoArea; }
				// A missing perimeter is computed as for a rectangle: 2 + 2 + 1.5 + 1.5 = 7 m.
				if (FoPeri == 0 && FoLung > 0 && FoLarg > 0) { FoPeri = FoLung + FoLung + FoLarg + FoLarg; }
				// FoSvil is perimeter times height, for example 7 × 0.5 = 3.5. It is set only when
				// both factors are positive and FoSvil is still zero.
				if (FoSvil == 0 && FoPeri > 0 && FoAlte > 0) { FoSvil = FoPeri*FoAlte; }

			} catch {
				// The newest failing Id goes to the front of the list, followed by a semicolon.
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				// ErrNuCarVar counts the elements whose variables could not be loaded.
				ErrNuCarVar++;             
			}
		}

		//Loading Variables - Beam Systems
		public void CarVarSisTravi(Autodesk.Revit.DB.Element Elem) {
			// Only the instance parameters are read, and nothing is derived afterwards.
			try {
				// Reviso variables de tipo Parameters
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current; // Parametro en 
						// Nombra es el nombre del parametro
						string Nombra = ParAct.Definition.Name;
						// The integer count is stored in FoNoVa as text.
						if (Nombra == "Numero di righe" || Nombra == "Number of Lines" || Nombra == "Número de líneas") { FoNoVa = ParAct.AsInteger().ToString(); }
						// The spacing values are converted to meters into FoSpes, FoSLuE, FoSLaE
						// and FoSSpE.
						if (Nombra == "Spaziatura linea d'asse" || Nombra == "Centerline Spacing" || Nombra == "Espaciado de eje") { FoSpes = ParAct.AsDouble()*0.3048; }
						if (Nombra == "Spaziatura fissa" || Nombra == "Fixed Spacing" || Nombra == "Espaciado fijo") { FoSLuE = ParAct.AsDouble()*0.3048; }
						if (Nombra == "Spaziatura massima" || Nombra == "Maximum Spacing" || Nombra == "Espaciado máximo") { FoSLaE = ParAct.AsDouble()*0.3048; }
						if (Nombra == "Spaziatura di sgombro" || Nombra == "Clear Spacing" || Nombra == "Espaciado libre") { FoSSpE = ParAct.AsDouble()*0.3048; }
					}
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;             
			}
		}

		//Carga Variables - Ceilings
		public void CarVarControsoffitti(Autodesk.Revit.DB.Element Elem) {
			// The method reads perimeter, area, volume, thickness and height offset, then fills
			// thickness from volume over area only if no thickness was found.
			try {
				// Reviso variables de tipo Parameters
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current; // Parametro en 
						// Nombra es el nombre del parametro
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Perimetro" || Nombra == "Périmètre" || Nombra == "Perímetro" || Nombra == "Perimeter" || Nombra == "Umfang") {
							FoPeri = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Area" || Nombra == "Surface" || Nombra == "Área" || Nombra == "Fläche") {
							FoArea = ParAct.AsDouble()*0.3048*0.3048;
						}
						if (Nombra == "Volume" || Nombra == "Volumen") {
							FoVolu = ParAct.AsDouble()*0.3048*0.3048*0.3048;
						}
						// A nonzero thickness read here takes precedence over the volume/area
						// fallback that runs after the loop.
						if (Nombra == "Spessore" || Nombra == "Epaisseur" || Nombra == "Thickness" || Nombra == "Grosor" || Nombra == "Dicke") {
							FoSpes = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Offset di altezza da livello" || Nombra == "Height Offset From Level" || Nombra == "Desfase de altura desde nivel") {
							// FoAlte receives the height offset from the level, converted to
							// meters.
							FoAlte = ParAct.AsDouble()*0.3048;
						}
					}
					// Area = Volume/Espesor, o Espesor = Volume/Área
					if (FoSpes == 0 && FoArea != 0) { FoSpes = FoVolu/FoArea; } // Solamente cuando no viene espesor.
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;
			}
		}
		
		//Loading Variables - Passageways (Aquí non esiste la superficie!
		public void CarVarPasserelle(Autodesk.Revit.DB.Element Elem) {
			// Only length, height and width are matched here.
			try {
				// Setting parameters - Impostazioni parametri
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Altezza" || Nombra == "Hauteur" || Nombra == "Altura" || Nombra == "Height" || Nombra == "Höhe") {
							FoAlte = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Larghezza" || Nombra == "Largeur" || Nombra == "Width" || Nombra == "Anchura" || Nombra == "Breite") {
							FoLarg = ParAct.AsDouble()*0.3048;
						}
					}
					//Volume = area * Sspessore a la forza
					if (FoArea != 0) { FoSpes = FoVolu/FoArea; } // Solamente cuando no viene spessore
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;              
			}
		}
		
		//Loading Variables - DUCT
		public void CarVarCondotto(Autodesk.Revit.DB.Element Elem) {
			// Rectangular sizes go to FoLung, FoAlte and FoLarg, and a round size goes to FoDiam.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {					
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Altezza" || Nombra == "Hauteur" || Nombra == "Altura" || Nombra == "Height" || Nombra == "Höhe") {
							FoAlte = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Larghezza" || Nombra == "Largeur" || Nombra == "Width" || Nombra == "Anchura" || Nombra == "Breite") {
							FoLarg = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Diametro" || Nombra == "Diameter" || Nombra == "Diámetro") {
							// FoDiam holds the full diameter in meters, not half of it.
							FoDiam = ParAct.AsDouble()*0.3048;
						}
					}
					if (FoArea != 0) { FoSpes = FoVolu/FoArea; } // Solamente cuando no viene spessore
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;              
			}
		}
		
		//Loading Variables - FLEX DUCT
		public void CarVarTubazione(Autodesk.Revit.DB.Element Elem) {
			// Only length and diameter are matched.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Diametro" || Nombra == "Diameter" || Nombra == "Diámetro") {
							FoDiam = ParAct.AsDouble()*0.3048;
						}
					}
					if (FoArea != 0) { FoSpes = FoVolu/FoArea; } // Solamente cuando no viene spessore
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;              
			}
		}
		

		//Loading Variables - CONDUIT
		public void CarVarTubi_Protettivi(Autodesk.Revit.DB.Element Elem) {
			// The diameter is matched only under its trade-size names, with exact spelling
			// including spaces.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Diametro (dimensione commerciale)" || Nombra == "Diameter(Trade Size)" || Nombra == "Diámetro (tamaño comercial)") {
							FoDiam = ParAct.AsDouble()*0.3048;
						}
					}
					if (FoArea != 0) { FoSpes = FoVolu/FoArea; } // Solamente cuando no viene spessore
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;              
			}
		}

		
		//Loading Variables - Panels
		public void CarVarPannelli(Autodesk.Revit.DB.Element Elem) {
			// Area, volume, height and width are read. After the loop, thickness is computed as
			// volume over area whenever the area is nonzero.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Area" || Nombra == "Surface" || Nombra == "Área" || Nombra == "Fläche") {
							FoArea = ParAct.AsDouble()*0.3048*0.3048;
						}
						if (Nombra == "Volume" || Nombra == "Volumen") {
							FoVolu = ParAct.AsDouble()*0.3048*0.3048*0.3048;
						}
						// A height or width found here is stored but is not used to derive area or
						// thickness.
						if (Nombra == "Altezza" || Nombra == "Hauteur" || Nombra == "Altura" || Nombra == "Height" || Nombra == "Höhe") {
							FoAlte = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Larghezza" || Nombra == "Largeur" || Nombra == "Width" || Nombra == "Anchura" || Nombra == "Breite") {
							FoLarg = ParAct.AsDouble()*0.3048;
						}
					}
					//Area = Volume/spessore, o spessore = Volume/Area.
					if (FoArea != 0) { FoSpes = FoVolu/FoArea; } // Solamente cuando no viene espesor.
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;              
			}
		}
		
		//Loading Variables - CASTELLI (MONTANTI)
		public void CarVarMontanti(Autodesk.Revit.DB.Element Elem) {
			// Area, volume and length are read, and thickness is then derived from volume over
			// area.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Area" || Nombra == "Surface" || Nombra == "Área" || Nombra == "Fläche") {
							FoArea = ParAct.AsDouble()*0.3048*0.3048;
						}
						if (Nombra == "Volume" || Nombra == "Volumen") {
							FoVolu = ParAct.AsDouble()*0.3048*0.3048*0.3048;
						}
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
					}
					//Area = Volume/espesor, o espesor = Volume/Area
					if (FoArea != 0) { FoSpes = FoVolu/FoArea; } // Solamente cuando no viene espesor.
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate;
				ErrNuCarVar++;       
			}
		}
		
		//Loading Variables - FASCIA 
		public void CarVarFascia(Autodesk.Revit.DB.Element fascia) {
			// Only the length is read; FoLung keeps its earlier value if no length parameter
			// matches.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = fascia.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
					}
				}
			} catch {
				ElencoEntitaNonComputate = fascia.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;              
			}
		}
		
		//Loading Variables - GRONDAIA
		public void CarVarGrondaia(Autodesk.Revit.DB.Element grondaia) {
			// Only the length is read, with the same name list as the other length matchers.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = grondaia.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
					}
				}
			} catch {
				ElencoEntitaNonComputate = grondaia.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;             
			}
		}
		
		// Loading Variables - Muri - SOFFITTO muri.
		public void CarVarIntradosso(Autodesk.Revit.DB.Ceiling intradosso) {
			// Perimeter, area and volume are read from a Ceiling, and thickness is then computed
			// as volume over area.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = intradosso.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Perimetro" || Nombra == "Périmètre" || Nombra == "Perímetro" || Nombra == "Perimeter" || Nombra == "Umfang") {
							FoPeri = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Area" || Nombra == "Surface" || Nombra == "Área" || Nombra == "Fläche") {
							FoArea = ParAct.AsDouble()*0.3048*0.3048;
						}
						if (Nombra == "Volume" || Nombra == "Volumen") {
							FoVolu = ParAct.AsDouble()*0.3048*0.3048*0.3048;
						}
					}
					//Area = Volume/Espessore, o Espessore = Volume/Area.
					// De igual manera, el espesor no viene en los muros de Revit.
					if (FoArea != 0) { FoSpes = FoVolu/FoArea; } // Solamente quando non c'é spessore
				}
			} catch {
				ElencoEntitaNonComputate = intradosso.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;              
			}
		}
		
		//Loading Variables - SPAZI
		public bool CarVarVani(Autodesk.Revit.DB.Element Elem) {
			// A mechanical space with no area, no location or no volume is rejected before any
			// field changes. Rooms and other element types skip this check.
			if (Elem is Autodesk.Revit.DB.Mechanical.Space) { //For The Mechanical Spaces
				Autodesk.Revit.DB.Mechanical.Space MechSpace = Elem as Autodesk.Revit.DB.Mechanical.Space;
				if (MechSpace.Area <= 0 || MechSpace.Location == null || MechSpace.Volume <= 0) {
					return false;
				}
			}

			// Both heights start at zero on each call, so they never carry over from another
			// element.
			double UnboundHeight = 0;				// Height not delimited (Rooms)
			double ComputationHeight = 0;			// Height of calculation (Mechanical Spaces)
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Numero" || Nombra == "Number" || Nombra == "Número") {
							// FoNoVa takes the text of the number parameter.
							FoNoVa = ParAct.AsString();
						}
						if (Nombra == "Perimetro" || Nombra == "Périmètre" || Nombra == "Perímetro" || Nombra == "Perimeter" || Nombra == "Umfang") {
							FoPeri = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Area" || Nombra == "Surface" || Nombra == "Área" || Nombra == "Fläche") {
							FoArea = ParAct.AsDouble()*0.3048*0.3048;
						}
						if (Nombra == "Volume" || Nombra == "Volumen") {
							FoVolu = ParAct.AsDouble()*0.3048*0.3048*0.3048;
						}
						if (Nombra == "Altezza non delimitata" || Nombra == "Unbounded Height" || Nombra == "Altura sin límites") {
							// The unbounded height is only a second choice, used if no computation
							// height is found.
							UnboundHeight = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Altezza Locale" || Nombra == "Altezza di calcolo" || Nombra == "Computation Height" || Nombra == "Altura de cálculo" || Nombra == "Altura desconectada") {
							// Any of these five names fills the computation height, which is the
							// first choice for FoAlte.
							ComputationHeight = ParAct.AsDouble()*0.3048;
						}
					}
					//Height = Volume/Area (reataining, if not, the height without delimiters).
					FoAlte = ComputationHeight;
					// FoAlte is chosen in this order: computation height, then unbounded height,
					// then volume over area. For example, with both heights zero, 30 m³ / 10 m²
					// gives 3 m.
					if (FoAlte == 0) { FoAlte = UnboundHeight; }
					// Al no venir altezza do Ambienti (Stanze) si calcola con superficie y volúmenes.
					if (FoArea != 0 && FoAlte == 0) { FoAlte = FoVolu/FoArea; } 
				}
			} catch {
				// On failure the element is recorded and false is returned.
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;  
				return false;
			}
			// True is returned even when no parameter matched.
			return true;
		}

		//METODO: CarVarTelaio: Loading Variables - STRUCTURAL FRAMES
		public void CarVarTelaio(Autodesk.Revit.DB.Element Elem) {
			// CarVarTelaio reads length and volume from the instance, derives the section area,
			// reads the section sizes from the type, and then computes perimeter and FoSvil.
			try {
				//Reviso variables de tipo parametro
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters; // Se establece lista de parametros para elemento a analizar
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current; // Parametro en 
						// Nombra es el nombre del parametro
						string Nombra = ParAct.Definition.Name;
						// A cut length overwrites FoLung whenever it is matched. Both comparisons
						// test the same name.
						if ((Nombra == "Lunghezza del taglio") || (Nombra == "Lunghezza del taglio")) {
							FoLung = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Lunghezza" || Nombra == "Lunghezza sistema" || Nombra == "Longueur" || Nombra == "System Length" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							// A general or system length is used only while FoLung is still zero.
							// A cut length therefore wins whichever order the two come in, unless
							// it is zero.
							if (FoLung == 0){ FoLung = ParAct.AsDouble()*0.3048; }
						}						
						if (Nombra == "Volume" || Nombra == "Volumen") {
							FoVolu = ParAct.AsDouble()*0.3048*0.3048*0.3048;
						}
					}
					// FoArea is reset and then set to volume over length, which gives the section
					// area. For example, 0.12 m³ / 4 m = 0.03 m². A zero length leaves FoArea at
					// 0.
					FoArea = 0;
					if (FoLung != 0){ FoArea = FoVolu / FoLung; }
				}
				
				//Reviso variables de tipo Type
				ElemPars = ((Autodesk.Revit.DB.FamilyInstance)Elem).Symbol.Parameters; // Se establece lista de parametros para elemento a analizar
				// The cast to FamilyInstance throws for other element types and goes to the catch.
				// The instance values read above stay set.
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current; // Parametro en 
						// Nombra es el nombre del parametro
						string Nombra = ParAct.Definition.Name;
						// Names are lowercased, so both "b" and "B" match; "b" fills FoSpes and
						// "d" fills FoLarg.
						if (Nombra.ToLower() =="b") {
							FoSpes = ParAct.AsDouble()*0.3048;
						}
						if (Nombra.ToLower() =="d") {
							FoLarg = ParAct.AsDouble()*0.3048;
						}
					}
					
					// The iterator is exhausted at this point, so a fresh one is taken to search
					// for a height name only when "b" gave nothing.
					if (FoSpes == 0)
					{ 
						ParIte = ElemPars.ForwardIterator();
						while (ParIte.MoveNext()) { // Se recorre la lista
							Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current; // Parametro en 
							// Nombra es el nombre del parametro
							string Nombra = ParAct.Definition.Name;
							if (Nombra.ToLower() =="height") {
								FoSpes = ParAct.AsDouble()*0.3048;
							}
							if (Nombra.ToLower() =="altezza") {
								FoSpes = ParAct.AsDouble()*0.3048;
							}
						}
					}					
					// In the same way, width or larghezza is searched only when "d" left FoLarg at
					// zero.
					if (FoLarg == 0)
					{ 
						ParIte = ElemPars.ForwardIterator();
						while (ParIte.MoveNext()) { // Se recorre la lista
							Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current; // Parametro en 
							// Nombra es el nombre del parametro
							string Nombra = ParAct.Definition.Name;
							if (Nombra.ToLower() =="width") {
								FoLarg = ParAct.AsDouble()*0.3048;
							}
							if (Nombra.ToLower() =="larghezza") {
								FoLarg = ParAct.AsDouble()*0.3048;
							}
						}
					}
				}
				
				// The section perimeter is twice the sum of the two sizes, for example 0.3 + 0.3 +
				// 0.5 + 0.5 = 1.6 m.
				if (FoPeri == 0 && FoSpes > 0 && FoLarg > 0) { FoPeri = FoSpes + FoSpes + FoLarg + FoLarg; }
				// FoSvil is the perimeter times the member length, for example 1.6 × 4 = 6.4.
				if (FoSvil == 0 && FoPeri > 0 && FoLung > 0) { FoSvil = FoPeri*FoLung; }
				
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;                           
			}
		}	
		
		//Loading Variables - LINES
		public void CarVarLinee(Autodesk.Revit.DB.Element Elem) {
			// Only the length is read.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
					}
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;              
			}
		}

		//Loading Variables - WALL EXTRUSIONS
		public void CarVarEstrusioniMuro(Autodesk.Revit.DB.Element Elem) {
			// Only the length is read, with the same names as CarVarLinee.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
					}
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;             
			}
		}
		
		
		//Loading Variables - CONDUIT LENGTH
		public void CarVarTubiProtettivi(Autodesk.Revit.DB.Element Elem) {
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						// This name list differs from the general length matcher. Only "Longitud"
						// is shared, so "Length" alone does not match here.
						if (Nombra == "Lunghezza tubo protettivo" || Nombra == "Conduit Length" || Nombra == "Longitud") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
					}
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;             
			}
		}

		//Loading Variables - Surfaces Topographic
		public void CarVarSolidiTopografici(Autodesk.Revit.DB.Element Elem) {
			// Area, volume and perimeter are read. Thickness is then computed as volume over area
			// whenever the area is nonzero, replacing any earlier FoSpes.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Area" || Nombra == "Surface" || Nombra == "Área" || Nombra == "Fläche") {
							FoArea = ParAct.AsDouble()*0.3048*0.3048;
						}
						if (Nombra == "Volume" || Nombra == "Volumen") {
							FoVolu = ParAct.AsDouble()*0.3048*0.3048*0.3048;
						}
						if (Nombra == "Perimetro" || Nombra == "Périmètre" || Nombra == "Perímetro" || Nombra == "Perimeter" || Nombra == "Umfang") {
							FoPeri = ParAct.AsDouble()*0.3048;
						}
					}
					//Area = Volume/Espessore, o Espessore = Volume/Area
					// Al no tener el número del volumen o no coincidir exactamente, se deberá calcular
					if (FoArea != 0) { FoSpes = FoVolu/FoArea; } // Solamente cuando no viene espesor.
				}
			} catch {
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;                   
			}
		}
		
		
		//Loading Variables - Polygons
		public void CarVarSuperfici(Autodesk.Revit.DB.Element Elem) {
			// The method reads area, volume, length, height and thickness, and falls back to
			// volume over area only when no thickness was found.
			try {
				Autodesk.Revit.DB.ParameterSet ElemPars = Elem.Parameters;
				if (!ElemPars.IsEmpty) {
					Autodesk.Revit.DB.ParameterSetIterator ParIte = ElemPars.ForwardIterator();
					while (ParIte.MoveNext()) { // Se recorre la lista
						Autodesk.Revit.DB.Parameter ParAct = (Autodesk.Revit.DB.Parameter)ParIte.Current;
						string Nombra = ParAct.Definition.Name;
						if (Nombra == "Area" || Nombra == "Surface" || Nombra == "Área" || Nombra == "Fläche") {
							FoArea = ParAct.AsDouble()*0.3048*0.3048;
						}
						if (Nombra == "Volume" || Nombra == "Volumen") {
							FoVolu = ParAct.AsDouble()*0.3048*0.3048*0.3048;
						}
						if (Nombra == "Lunghezza" || Nombra == "Longueur" || Nombra == "Length" || Nombra == "Longitud" || Nombra == "Länge") {
							FoLung = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Altezza" || Nombra == "Hauteur" || Nombra == "Altura" || Nombra == "Height" || Nombra == "Höhe") {
							FoAlte = ParAct.AsDouble()*0.3048;
						}
						if (Nombra == "Spessore" || Nombra == "Epaisseur" || Nombra == "Thickness" || Nombra == "Grosor" || Nombra == "Dicke") {
							// A nonzero thickness read here blocks the volume/area fallback after
							// the loop.
							FoSpes = ParAct.AsDouble()*0.3048;
						}
					}
					//Area = Volume/spessore, o spessore = Volume/Area.
					// Al non avere il numero del volume o non corrispondere esattamente devono essere calcolati
					if (FoSpes == 0 && FoArea != 0) { FoSpes = FoVolu/FoArea; } // Solamente cuando non ci sono altre misure.
				}
				
			} catch {
				// As in the other methods, the failing element's Id is prepended to
				// ElencoEntitaNonComputate and ErrNuCarVar is incremented. Fields assigned before
				// the failure keep their values.
				ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate; 
				ErrNuCarVar++;   
			}
		}
	}
}
