// Compile-only stand-in for the CAD program's API (selection prompts), the colour and geometry
// types, and the namespaces the code only imports. No job reaches these members: every body
// throws NotSupportedException.
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.EditorInput {

    /// <summary>
    /// Only OK exists here; the real enum also has Cancel, Error and other outcomes, so code cannot
    /// test for them against this stub.
    /// </summary>
    public enum PromptStatus { OK }

    public class Editor {
        public PromptSelectionResult GetSelection(PromptSelectionOptions options) => throw CadStandIn.NotAvailable();
        public PromptSelectionResult SelectAll() => throw CadStandIn.NotAvailable();
        public PromptSelectionResult SelectAll(SelectionFilter filter) => throw CadStandIn.NotAvailable();
        public void Regen() => throw CadStandIn.NotAvailable();
    }

    public class PromptSelectionOptions {
        public bool SingleOnly { get => throw CadStandIn.NotAvailable(); set => throw CadStandIn.NotAvailable(); }
        public bool SinglePickInSpace { get => throw CadStandIn.NotAvailable(); set => throw CadStandIn.NotAvailable(); }
        public string MessageForAdding { get => throw CadStandIn.NotAvailable(); set => throw CadStandIn.NotAvailable(); }
    }

    public class PromptSelectionResult {
        public PromptStatus Status => throw CadStandIn.NotAvailable();
        public SelectionSet Value => throw CadStandIn.NotAvailable();
    }

    public class SelectionFilter {
        public SelectionFilter(TypedValue[] value) => throw CadStandIn.NotAvailable();
    }

    public class SelectionSet {
        public int Count => throw CadStandIn.NotAvailable();
        public ObjectId[] GetObjectIds() => throw CadStandIn.NotAvailable();
    }
}

namespace Autodesk.AutoCAD.Colors {

    public enum ColorMethod { ByAci }

    public class Color {
        public short ColorIndex => throw CadStandIn.NotAvailable();
        public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex) => throw CadStandIn.NotAvailable();
    }

    public struct Transparency {
        public byte Alpha => throw CadStandIn.NotAvailable();
        public bool IsByAlpha => throw CadStandIn.NotAvailable();
        public bool IsByBlock => throw CadStandIn.NotAvailable();
        public bool IsByLayer => throw CadStandIn.NotAvailable();
    }
}

namespace Autodesk.AutoCAD.Geometry {

    /// <summary>
    /// Has no Z here, unlike the real Point3d, which also offers Z and vector arithmetic.
    /// </summary>
    public struct Point3d {
        public double X => throw CadStandIn.NotAvailable();
        public double Y => throw CadStandIn.NotAvailable();
    }
}

// Namespaces the code only imports: one inner type each, so that the namespace exists.
namespace Autodesk.AutoCAD.Runtime { internal class Namespace { } }
namespace Autodesk.AutoCAD.Windows { internal class Namespace { } }
namespace Autodesk.AutoCAD.GraphicsInterface { internal class Namespace { } }
namespace Autodesk.AutoCAD.BoundaryRepresentation { internal class Namespace { } }
namespace Autodesk.AutoCAD.Publishing { internal class Namespace { } }
namespace Autodesk.AutoCAD.DatabaseServices.Filters { internal class Namespace { } }
