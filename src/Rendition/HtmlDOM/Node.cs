/*
 * Deserialized tree of page elements, where each node carries a tag, an image or text, a
 * rectangle, a font, a style and its children. Static helpers parse CSS numbers in the invariant
 * culture and turn data URIs, file paths or HTTP URLs into byte streams.
 */
namespace HtmlDOM;

using System;
using System.IO;
using System.Net.Http;

using Newtonsoft.Json;

public class Node
{
    [JsonProperty("tag")]
    public string? Tag;
    [JsonProperty("image")]
    public string? Image;
    [JsonProperty("text")]
    public string? Text;

    [JsonProperty("rect")]
    public Rect Rect;
    [JsonProperty("font")]
    public FontInfo Font;

    [JsonProperty("style")]
    public Style Style;

    [JsonProperty("children")]
    public Node[]? Children;


    const string px = "px";

    public abstract class BorderSide
    {
        public const string top = "top";
        public const string left = "left";
        public const string right = "right";
        public const string bottom = "bottom";
    }

    static readonly HttpClient HttpClient = new();

    /// <summary>
    /// The invariant culture always reads '.' as the decimal point, so "12.5" parses as 12.5
    /// whatever the machine locale.
    /// </summary>
    public static float ParseFloat(string f)
    {
        return float.Parse(f, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The offset is subtracted before scaling, so val 110, offset 10 and scale 0.5 give 50.
    /// </summary>
    public static float ScaleAndOffset(double val, float scale, float offset)
    {
        return (float)((val - offset) * scale);
    }

    /// <summary>
    /// Returns raw file bytes, no decoding.
    /// </summary>
    public static Stream GetStreamFromURL(string url)
    {
        if (url.StartsWith("data:image/"))
        {
            // Decodes the payload after the first comma. URL decoding turns '+' into spaces, so
            // spaces are turned back into '+' and line breaks are dropped before Base64 decoding.
            return new MemoryStream(Convert.FromBase64String(
                System.Net.WebUtility.UrlDecode(url.Substring(url.IndexOf(",") + 1))
                    .Replace("\n", "")
                    .Replace("\r", "")
                    .Replace(" ", "+")
                )
            );
        }

        var uri = new Uri(url);

        if (uri.IsFile)
            return File.OpenRead(uri.LocalPath);

        // Blocks on the async request, using the single HttpClient shared by all calls.
        return HttpClient.GetStreamAsync(url).Result;
    }

    public static float ParsePixelSize(string size)
    {
        var value = size.EndsWith(px)
            ? size.Substring(0, size.Length - px.Length)
            : size;

        return ParseFloat(value);
    }

}
