using Autodesk.Revit.UI;
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Kernel;
using Kernel_Lingua;
using Newtonsoft.Json;
using static System.Net.WebRequestMethods;

namespace BraleRa
{
    // Form_CydeDor_Gestione_Progetti: the one built copy is in CydeDor
}
