/*
 * xUnit tests for the HtmlDOM page model: reading a JSON page dump, parsing pixel sizes under a
 * comma-decimal culture, scaling coordinates, and opening image streams from data URLs and files.
 */
namespace HtmlDOM.Tests;

using System.Globalization;
using System.IO;

using Newtonsoft.Json;
using Xunit;

public class HtmlDomTests
{
    [Fact]
    public void ReadsPageDumpWithFonts()
    {
        // The dump has a quoted font-family list, whose first name must come back without quotes,
        // and sizes both with and without a px suffix.
        var json = """
            {"box": {"width": 800}, "root": {"tag": "BODY",
              "font": {"family": "\"Times New Roman\", serif", "size": "16px"},
              "children": [{"text": "Hi", "style": {"color": "red"}, "font": {"family": "Arial", "size": "12"},
                "rect": {"x": 8, "y": 9.5, "width": 7, "height": 6, "top": 9.5, "right": 15, "left": 8, "bottom": 15.5}}]}}
            """;

        var page = JsonConvert.DeserializeObject<Page>(json)!;

        Assert.Equal(800m, page.Box.Width);
        Assert.Equal("BODY", page.Root.Tag);
        Assert.Equal("Times New Roman", page.Root.Font.Family);
        Assert.Equal(16f, page.Root.Font.Size);
        var child = Assert.Single(page.Root.Children!);
        Assert.Equal("Hi", child.Text);
        Assert.Equal("Arial", child.Font.Family);
        Assert.Equal(12f, child.Font.Size);
        Assert.Equal("red", child.Style.color);
        Assert.Equal("x8:y9.5:w7:h6:l8:r15:t9.5:b15.5", child.Rect.ToString());
    }

    [Fact]
    public void ParsesSizesUnderCommaCultureAndScales()
    {
        var previousCulture = CultureInfo.CurrentCulture;
        // de-DE uses a comma as decimal separator, so this checks that the dot in 12.5px is still
        // honoured; the finally restores the culture for other tests.
        CultureInfo.CurrentCulture = new("de-DE");
        try
        {
            Assert.Equal(12.5f, Node.ParsePixelSize("12.5px"));
        }
        finally
        {
            CultureInfo.CurrentCulture = previousCulture;
        }
        // Expects 6 for value 18, scale 0.5 and offset 6.
        Assert.Equal(6f, Node.ScaleAndOffset(18, 0.5f, 6));
    }

    [Fact]
    public void ReadsImageBytesFromDataUrlAndFile()
    {
        byte[] bytes = [0xFB, 0xEF, 0xBE, 1, 2, 3];
        // The payload mixes percent escapes, literal characters and a CRLF, all of which must be
        // handled to yield the six expected bytes.
        Assert.Equal(bytes, ReadAll(Node.GetStreamFromURL("data:image/png;base64,%2B%2B++\r\nAQID")));

        var path = Path.GetTempFileName();
        try
        {
            File.WriteAllBytes(path, bytes);
            Assert.Equal(bytes, ReadAll(Node.GetStreamFromURL(path)));
        }
        finally
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// Copies the stream and then disposes it, because the caller owns what GetStreamFromURL
    /// returns.
    /// </summary>
    static byte[] ReadAll(Stream stream)
    {
        using var memory = new MemoryStream();
        using (stream)
        {
            stream.CopyTo(memory);
        }
        return memory.ToArray();
    }
}
