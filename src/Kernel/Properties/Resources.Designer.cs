using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Kernel.Properties
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
  [DebuggerNonUserCode]
  internal class Resources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
          resourceMan = new ResourceManager("Kernel.Properties.Resources", typeof(Resources).Assembly);
        return resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
      get { return resourceCulture; }
      set { resourceCulture = value; }
    }

    internal static Bitmap _8desk_for_AutoCAD
    {
      get { return (Bitmap)ResourceManager.GetObject("8desk for AutoCAD", resourceCulture); }
    }

    internal static Bitmap _8desk_for_CIVIL_3D
    {
      get { return (Bitmap)ResourceManager.GetObject("8desk for CIVIL 3D", resourceCulture); }
    }

    internal static Bitmap ArIeTe_x_BIM___Aggiorna_HQ
    {
      get { return (Bitmap)ResourceManager.GetObject("ArIeTe x BIM - Aggiorna HQ", resourceCulture); }
    }

    internal static Bitmap ArIeTe_x_BIM___Aggiungi_HQ
    {
      get { return (Bitmap)ResourceManager.GetObject("ArIeTe x BIM - Aggiungi HQ", resourceCulture); }
    }

    internal static Bitmap ArIeTe_x_BIM___Ok
    {
      get { return (Bitmap)ResourceManager.GetObject("ArIeTe x BIM - Ok", resourceCulture); }
    }

    internal static Bitmap ArIeTe_x_BIM___Sottrai_HQ
    {
      get { return (Bitmap)ResourceManager.GetObject("ArIeTe x BIM - Sottrai HQ", resourceCulture); }
    }

    internal static Bitmap Branelor
    {
      get { return (Bitmap)ResourceManager.GetObject("Branelor", resourceCulture); }
    }

    internal static Bitmap dei
    {
      get { return (Bitmap)ResourceManager.GetObject("dei", resourceCulture); }
    }

    internal static Bitmap France
    {
      get { return (Bitmap)ResourceManager.GetObject("France", resourceCulture); }
    }

    internal static Bitmap Germany
    {
      get { return (Bitmap)ResourceManager.GetObject("Germany", resourceCulture); }
    }

    internal static Bitmap Icona_888_SP
    {
      get { return (Bitmap)ResourceManager.GetObject("Icona 888 SP", resourceCulture); }
    }

    internal static Bitmap Icona_8desk_for_Revit
    {
      get { return (Bitmap)ResourceManager.GetObject("Icona 8desk for Revit", resourceCulture); }
    }

    internal static Bitmap Icona_8desk_for_Revit1
    {
      get { return (Bitmap)ResourceManager.GetObject("Icona 8desk for Revit1", resourceCulture); }
    }

    internal static Bitmap Italy
    {
      get { return (Bitmap)ResourceManager.GetObject("Italy", resourceCulture); }
    }

    internal static Bitmap Login_Computi_In_Cloud
    {
      get { return (Bitmap)ResourceManager.GetObject("Login_Computi_In_Cloud", resourceCulture); }
    }

    internal static Bitmap Logo_MagiCAD
    {
      get { return (Bitmap)ResourceManager.GetObject("Logo_MagiCAD", resourceCulture); }
    }

    internal static Bitmap Main_Menu_DEI_IT
    {
      get { return (Bitmap)ResourceManager.GetObject("Main_Menu_DEI_IT", resourceCulture); }
    }

    internal static Bitmap Main_Menu_RO_IT
    {
      get { return (Bitmap)ResourceManager.GetObject("Main_Menu_RO_IT", resourceCulture); }
    }

    internal static Bitmap Main_Menu_RP_IT
    {
      get { return (Bitmap)ResourceManager.GetObject("Main_Menu_RP_IT", resourceCulture); }
    }

    internal static Bitmap Mcs
    {
      get { return (Bitmap)ResourceManager.GetObject("Mcs", resourceCulture); }
    }

    internal static Bitmap Spain
    {
      get { return (Bitmap)ResourceManager.GetObject("Spain", resourceCulture); }
    }

    internal static Bitmap SolraDex
    {
      get { return (Bitmap)ResourceManager.GetObject("SolraDex", resourceCulture); }
    }

    internal static Bitmap United_kingdom
    {
      get { return (Bitmap)ResourceManager.GetObject("United_kingdom", resourceCulture); }
    }
  }
}
