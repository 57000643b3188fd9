// Stand-in for the MSXML 6 COM DOM (no COM under Mono): a small working wrapper over System.Xml
// with the members the add-in calls and MSXML's semantics (load returns false on a missing or bad
// file and leaves documentElement null; selectSingleNode returns null when nothing matches).
using System.Collections;
using System.Xml;

namespace MSXML2 {

    public interface IXMLDOMNode {
        IXMLDOMNodeList selectNodes(string queryString);
        IXMLDOMNode selectSingleNode(string queryString);
        IXMLDOMNamedNodeMap attributes { get; }
        string text { get; }
        string xml { get; }
    }

    public interface IXMLDOMElement : IXMLDOMNode {
    }

    public interface IXMLDOMNodeList : IEnumerable {
        IXMLDOMNode get_item(int index);
        int length { get; }
    }

    public interface IXMLDOMNamedNodeMap {
        IXMLDOMNode getNamedItem(string name);
    }

    /// <summary>
    /// This document has only load and documentElement; MSXML's DOMDocument60 also offers members
    /// such as async, parseError and loadXML, and none of them exist here.
    /// </summary>
    public class DOMDocument60 {
        private XmlDocument documento;

        public IXMLDOMElement documentElement {
            get { return documento == null || documento.DocumentElement == null ? null : new Nodo(documento.DocumentElement); }
        }

        // As MSXML 6: a document type declaration is refused, and any failure only returns false.
        public bool load(string xmlSource) {
            documento = null;
            try {
                XmlDocument doc = new XmlDocument();
                using (XmlReader reader = XmlReader.Create(xmlSource, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })) {
                    doc.Load(reader);
                }
                documento = doc;
                return true;
            } catch (System.Exception) {
                // Unlike MSXML, where parseError tells why a load failed, this stub drops the
                // cause of every failure and gives only false.
                return false;
            }
        }
    }

    public class DOMDocument60Class : DOMDocument60 {
    }

    internal class Nodo : IXMLDOMElement {
        private readonly XmlNode nodo;

        internal Nodo(XmlNode nodo) {
            this.nodo = nodo;
        }

        internal static IXMLDOMNode Da(XmlNode nodo) {
            return nodo == null ? null : new Nodo(nodo);
        }

        public IXMLDOMNodeList selectNodes(string queryString) {
            return new ElencoNodi(nodo.SelectNodes(queryString));
        }

        public IXMLDOMNode selectSingleNode(string queryString) {
            return Da(nodo.SelectSingleNode(queryString));
        }

        public IXMLDOMNamedNodeMap attributes {
            get { return nodo.Attributes == null ? null : new Attributi(nodo.Attributes); }
        }

        public string text {
            get { return nodo.InnerText.Trim(); }
        }

        public string xml {
            get { return nodo.OuterXml; }
        }
    }

    internal class ElencoNodi : IXMLDOMNodeList {
        private readonly XmlNodeList elenco;

        internal ElencoNodi(XmlNodeList elenco) {
            this.elenco = elenco;
        }

        public IXMLDOMNode get_item(int index) {
            return Nodo.Da(elenco.Item(index));
        }

        public int length {
            get { return elenco.Count; }
        }

        public IEnumerator GetEnumerator() {
            foreach (XmlNode n in elenco) {
                yield return new Nodo(n);
            }
        }
    }

    internal class Attributi : IXMLDOMNamedNodeMap {
        private readonly XmlAttributeCollection attributi;

        internal Attributi(XmlAttributeCollection attributi) {
            this.attributi = attributi;
        }

        public IXMLDOMNode getNamedItem(string name) {
            return Nodo.Da(attributi.GetNamedItem(name));
        }
    }
}
