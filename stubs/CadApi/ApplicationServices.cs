// Compile-only stand-in for the CAD program's API (application and documents). No job reaches
// these members: every body throws NotSupportedException.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices {

    public static class Application {
        public static DocumentCollection DocumentManager => throw CadStandIn.NotAvailable();
    }

    public class DocumentCollection {
        /// <summary>
        /// The real collection gives the active drawing, or null when no drawing is open; this stub
        /// throws rather than returning null.
        /// </summary>
        public Document MdiActiveDocument => throw CadStandIn.NotAvailable();
    }

    public class Document {
        public Database Database => throw CadStandIn.NotAvailable();
        public Editor Editor => throw CadStandIn.NotAvailable();
        public Autodesk.AutoCAD.DatabaseServices.TransactionManager TransactionManager => throw CadStandIn.NotAvailable();
        public DocumentLock LockDocument() => throw CadStandIn.NotAvailable();
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand) => throw CadStandIn.NotAvailable();
    }

    public class DocumentLock : IDisposable {
        public void Dispose() => throw CadStandIn.NotAvailable();
    }

    internal static class CadStandIn {
        internal static Exception NotAvailable() => new NotSupportedException("CAD API stand-in: there is no CAD program here.");
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core {

    public static class Application {
        public static DocumentCollection DocumentManager => throw CadStandIn.NotAvailable();
    }
}
