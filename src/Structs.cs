/// <summary>
/// Plain value records: Matrice_IC holds six filter criteria, each an on/off flag with label and
/// text fields, while RecCmpt, RecEP, RecFormula and RecPiano hold ids and text fields. As structs
/// they are copied on assignment, and a default instance has null strings, zero numbers and false
/// flags.
/// </summary>
public struct Matrice_IC
{
  // Criterio numerico
  public bool ChkCriterioMinMax;
  public string Lbl_Nome_Parametro_Numerico;
  /// <summary>
  /// Min and max are kept as strings, so nothing here checks that they are numbers or that min is
  /// not above max.
  /// </summary>
  public string Txt_Nome_Parametro_Numerico_Min;
  public string Txt_Nome_Parametro_Numerico_Max;
  // Criterio alfanumerico
  public bool ChkCriterioAlfaNumerico;
  public string Lbl_Nome_Parametro_Alfanumerico;
  /// <summary>
  /// These are two independent bools, so nothing in the struct keeps exactly one of Uguale and
  /// Diverso true.
  /// </summary>
  public bool Rb_Nome_Parametro_Alfanumerico_Uguale;
  public bool Rb_Nome_Parametro_Alfanumerico_Diverso;
  public string Txt_Nome_Parametro_Alfanumerico;
  // Criterio minore
  public bool ChkCriterioMinore;
  public string Lbl_Nome_Parametro_Minore;
  public string Txt_Nome_Parametro_Minore;
  // Criterio maggiore
  public bool ChkCriterioMaggiore;
  public string Lbl_Nome_Parametro_Maggiore;
  public string Txt_Nome_Parametro_Maggiore;
  // Criterio contiene
  public bool ChkCriterioContiene;
  public string Lbl_Nome_Parametro_Contiene;
  public string Txt_Nome_Parametro_Contiene;
  // Criterio non contiene
  public bool ChkCriterio_Non_Contiene;
  public string Lbl_Nome_Parametro_Non_Contiene;
  public string Txt_Nome_Parametro_Non_Contiene;
};
public struct RecCmpt
{
  public long IdFrm;
  public string IdEnt;
  public string TipoEnt;
  public int NumProgMis;
};
public struct RecEP
{
  public long IdEP;
  public string Tariffa;
  public string DesSintetica;
  public string DesEstesa;
  public string DesBreve;
  public string UnMisura;
  public string Prezzo1;
  public string TipoFormato;
  public string Versione;
  public string FileNameDocumento;
};
public struct RecFormula
{
  public long IdFrm;
  public long IdEP;
  public string NomeFrm;
  public string Commento;
  public string Descrizione;
  public string PartiUguali;
  public string Lunghezza;
  public string Condizioni;
  public string Larghezza;
  public string HPeso;
  public bool FlagNeg;
  public bool Multiriga;
  public string TipoEntita;
  public string Fase;
  public string Intestazione;
  public bool Detrazione_Strato;
  public int TipoLavoro;
};
public struct RecPiano
{
  /// <summary>
  /// Ids here are int, not long as in the other records.
  /// </summary>
  public int IdPiano;
  public int IdPComputo;
  public string NomePiano;
}
