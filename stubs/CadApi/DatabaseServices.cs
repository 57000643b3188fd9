// Compile-only stand-in for the CAD program's API (drawing database and entities). No job
// reaches these members: every body throws NotSupportedException.
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices {

    /// <summary>
    /// The real OpenMode also has ForNotify, which this stub leaves out.
    /// </summary>
    public enum OpenMode { ForRead, ForWrite }

    /// <summary>
    /// No named members here; the real enum names ByLayer, ByBlock, ByLineWeightDefault and each
    /// fixed weight.
    /// </summary>
    public enum LineWeight { }

    /// <summary>
    /// Empty here; the real ObjectId offers IsNull, ObjectClass and equality operators, none of
    /// which this struct provides.
    /// </summary>
    public struct ObjectId { }

    public struct Handle { }

    public struct TypedValue {
        public TypedValue(int typeCode, object value) => throw CadStandIn.NotAvailable();
    }

    public struct Extents3d {
        public Point3d MinPoint => throw CadStandIn.NotAvailable();
        public Point3d MaxPoint => throw CadStandIn.NotAvailable();
    }

    public class DBObject : IDisposable {
        public ObjectId Id => throw CadStandIn.NotAvailable();
        public Handle Handle => throw CadStandIn.NotAvailable();
        public void Erase(bool erasing) => throw CadStandIn.NotAvailable();
        public void UpgradeOpen() => throw CadStandIn.NotAvailable();
        public void Dispose() => throw CadStandIn.NotAvailable();
    }

    /// <summary>
    /// Derives from DBObject in this stub, so it gains Id and Erase; the real Database is not a
    /// DBObject.
    /// </summary>
    public class Database : DBObject {
        public ObjectId BlockTableId => throw CadStandIn.NotAvailable();
        public ObjectId LayerTableId => throw CadStandIn.NotAvailable();
        public ObjectId TextStyleTableId => throw CadStandIn.NotAvailable();
        public TransactionManager TransactionManager => throw CadStandIn.NotAvailable();
    }

    public class TransactionManager {
        public Transaction StartTransaction() => throw CadStandIn.NotAvailable();
    }

    public class Transaction : IDisposable {
        public DBObject GetObject(ObjectId id, OpenMode mode) => throw CadStandIn.NotAvailable();
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) => throw CadStandIn.NotAvailable();
        public void Commit() => throw CadStandIn.NotAvailable();
        /// <summary>
        /// Disposing a real transaction that was never committed aborts its changes; this stub
        /// throws instead.
        /// </summary>
        public void Dispose() => throw CadStandIn.NotAvailable();
    }

    public class SymbolTable : DBObject {
        public ObjectId this[string key] => throw CadStandIn.NotAvailable();
        public bool Has(string key) => throw CadStandIn.NotAvailable();
        public ObjectId Add(SymbolTableRecord value) => throw CadStandIn.NotAvailable();
    }

    public class BlockTable : SymbolTable { }

    public class LayerTable : SymbolTable { }

    public class TextStyleTable : SymbolTable { }

    public class SymbolTableRecord : DBObject {
        public string Name { get => throw CadStandIn.NotAvailable(); set => throw CadStandIn.NotAvailable(); }
    }

    public class BlockTableRecord : SymbolTableRecord {
        public static string ModelSpace => throw CadStandIn.NotAvailable();
    }

    public class LayerTableRecord : SymbolTableRecord {
        public Color Color { get => throw CadStandIn.NotAvailable(); set => throw CadStandIn.NotAvailable(); }
    }

    public class TextStyleTableRecord : SymbolTableRecord {
        public string FileName { get => throw CadStandIn.NotAvailable(); set => throw CadStandIn.NotAvailable(); }
    }

    public class HyperLink {
        public string Description => throw CadStandIn.NotAvailable();
    }

    public class HyperLinkCollection {
        public int Count => throw CadStandIn.NotAvailable();
        public HyperLink this[int index] => throw CadStandIn.NotAvailable();
    }

    /// <summary>
    /// Properties are read-only here, while on the real Entity, Color, Layer, Linetype and the
    /// other display settings can also be set.
    /// </summary>
    public class Entity : DBObject {
        public Color Color => throw CadStandIn.NotAvailable();
        public string Layer => throw CadStandIn.NotAvailable();
        public string Linetype => throw CadStandIn.NotAvailable();
        public double LinetypeScale => throw CadStandIn.NotAvailable();
        public LineWeight LineWeight => throw CadStandIn.NotAvailable();
        public Transparency Transparency => throw CadStandIn.NotAvailable();
        public HyperLinkCollection Hyperlinks => throw CadStandIn.NotAvailable();
        public Extents3d GeometricExtents => throw CadStandIn.NotAvailable();
        public void Highlight() => throw CadStandIn.NotAvailable();
    }

    public class Curve : Entity {
        public double Area => throw CadStandIn.NotAvailable();
        public double StartParam => throw CadStandIn.NotAvailable();
        public double EndParam => throw CadStandIn.NotAvailable();
        public double GetDistanceAtParameter(double value) => throw CadStandIn.NotAvailable();
    }

    public class Line : Curve {
        public double Length => throw CadStandIn.NotAvailable();
    }

    public class Polyline : Curve {
        public double Length => throw CadStandIn.NotAvailable();
    }

    public class Polyline3d : Curve {
        public double Length => throw CadStandIn.NotAvailable();
    }

    public class Spline : Curve { }

    public class Circle : Curve {
        public double Radius => throw CadStandIn.NotAvailable();
        public double Diameter => throw CadStandIn.NotAvailable();
        public double Circumference => throw CadStandIn.NotAvailable();
    }

    public class Arc : Curve {
        public double Radius => throw CadStandIn.NotAvailable();
        public double Length => throw CadStandIn.NotAvailable();
    }

    public class Ellipse : Curve {
        public double MajorRadius => throw CadStandIn.NotAvailable();
        public double MinorRadius => throw CadStandIn.NotAvailable();
    }

    public class Region : Entity {
        public double Area => throw CadStandIn.NotAvailable();
        public double Perimeter => throw CadStandIn.NotAvailable();
    }

    public struct Solid3dMassProperties {
        public double Volume => throw CadStandIn.NotAvailable();
    }

    public class Solid3d : Entity {
        public double Area => throw CadStandIn.NotAvailable();
        public Solid3dMassProperties MassProperties => throw CadStandIn.NotAvailable();
    }

    public class BlockReference : Entity {
        public string Name => throw CadStandIn.NotAvailable();
    }

    public class Hatch : Entity {
        public double Area => throw CadStandIn.NotAvailable();
        public string PatternName => throw CadStandIn.NotAvailable();
    }
}
