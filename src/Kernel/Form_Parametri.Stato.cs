/*
 * Static state for the parameters form: an initial parameter name and value, both empty at start,
 * and flags for parameter kinds and messages, all false at start. Being static, one copy is shared
 * by every instance of the form.
 */
using System.Windows.Forms;

namespace Kernel
{
  public partial class Form_Parametri : Form
  {    
    public static string ParametroIniziale = "";
    public static string ValoreParametroIniziale = "";
    public static bool Param_IFC = false;
    public static bool Param_MagiCAD = false;
    public static bool Param_Istanza = false;
    public static bool Param_Tipo = false;
    public static bool Param_Locale = false;
    public static bool Param_Vano = false;
    public static bool Param_MaterialeGlobale = false;
    public static bool Msg_Materiale = false;
    public static bool Msg_PrimoRigoCondiviso = false;
  }  
}
