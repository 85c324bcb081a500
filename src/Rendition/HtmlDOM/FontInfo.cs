/*
 * Holds font and box values read from JSON as strings; Size parses the pixel string through
 * Node.ParsePixelSize, and Family unwraps a quoted family name.
 */
namespace HtmlDOM;

using Newtonsoft.Json;

public class FontInfo
{
    [JsonProperty("family")]
    public string _Family;
    [JsonProperty("size")]
    public string _Size;
    [JsonProperty("style")]
    public string _Style;

    [JsonProperty("weight")]
    public string Weight;

    [JsonProperty("border")]
    public string Border;
    [JsonProperty("margin")]
    public string Margin;
    [JsonProperty("padding")]
    public string Padding;

    const string px = "px";
    const string quote = "\"";

    public float Size { get { return Node.ParsePixelSize(_Size); } }

    public string Family
    {
        get
        {
            if (!_Family.StartsWith(quote))
                return _Family;

            // Returns the text between the leading quote and the next quote, so a value of "Open
            // Sans", serif yields Open Sans.
            return _Family.Substring(1, _Family.IndexOf(quote, 1) - 1);
        }
    }

}
