/*
 * Tests an XML file reader: a document written to a temp file is loaded asynchronously and queried
 * by child name, and a missing path fails only when loading.
 */
using System.IO;
using System.Threading.Tasks;
using AM.Data.Xml.Reader;
using Xunit;

public class Tests {
    [Fact]
    public async Task LoadsFileAndReadsValues() {
        var path = Path.GetTempFileName();
        File.WriteAllText(path, "<r><a>x</a><b/><c>y</c></r>");
        using var reader = new AmXmlReader(path);
        var root = (await reader.LoadAsync()).Root;
        Assert.Equal("r", root.Name.LocalName);
        Assert.Equal("y", root.GetElementValue("c"));
        // An empty element gives an empty string, while an absent one such as z gives null.
        Assert.Equal("", root.GetElementValue("b"));
        Assert.Null(root.GetElementValue("z"));
    }

    [Fact]
    public async Task MissingFileThrowsOnLoad() {
        using var reader = new AmXmlReader("missing.xml");
        await Assert.ThrowsAsync<FileNotFoundException>(reader.LoadAsync);
    }
}
