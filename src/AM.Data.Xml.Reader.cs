/*
 * Loads an XML file asynchronously into an XDocument and reads the text of child elements. The
 * reader stays open until Dispose, so LoadAsync must be awaited before disposing.
 */
using System;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace AM.Data.Xml.Reader {
    public class AmXmlReader : IDisposable {
        private readonly XmlReader _xmlReader;

        public AmXmlReader(string xmlFilePath) {
            // Async must be true, or XDocument.LoadAsync throws when it uses this reader.
            _xmlReader = XmlReader.Create(xmlFilePath, new XmlReaderSettings {
                Async = true
            });
        }

        public Task<XDocument> LoadAsync() {
            return XDocument.LoadAsync(_xmlReader, LoadOptions.None, System.Threading.CancellationToken.None);
        }

        public void Dispose() {
            _xmlReader?.Dispose();
        }
    }

    public static class XElementExtensions {
        public static string GetElementValue(this XElement parentElement, string name) {
            // Returns null when no child has this name, and the first match's text when several
            // do.
            return parentElement.Element(name)?.Value;
        }
    }
}
