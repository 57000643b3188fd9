// Stand-in for host namespaces the add-in only imports (no type of them is used): each holds one
// internal type so that the namespace exists in the assembly.
namespace Autodesk.Revit.DB.Structure
{
    internal static class Spazio
    {
    }
}

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    internal static class Spazio
    {
    }
}

namespace Autodesk.Revit.DB.Visual
{
    internal static class Spazio
    {
    }
}

namespace Autodesk.Revit.DB.Analysis
{
    internal static class Spazio
    {
    }
}

namespace Autodesk.Revit.Creation
{
    internal static class Spazio
    {
    }
}

namespace Autodesk.Revit.UI.Events
{
    internal static class Spazio
    {
    }
}

namespace Autodesk.Internal.Windows
{
    internal static class Spazio
    {
    }
}
