/*
 * Element geometry deserialized from JSON as decimals, holding the position, the size and the four
 * edge coordinates.
 */
namespace HtmlDOM;

using Newtonsoft.Json;

public class Rect
{
    [JsonProperty("x")]
    public decimal X;

    [JsonProperty("y")]
    public decimal Y;

    [JsonProperty("width")]
    public decimal Width;

    [JsonProperty("height")]
    public decimal Height;

    [JsonProperty("top")]
    public decimal Top;

    [JsonProperty("right")]
    public decimal Right;

    [JsonProperty("left")]
    public decimal Left;

    [JsonProperty("bottom")]
    public decimal Bottom;

    /// <summary>
    /// Produces a compact string such as x0:y0:w10:h5:l0:r10:t0:b5.
    /// </summary>
    public override string ToString()
        => $"x{X}:y{Y}:w{Width}:h{Height}:l{Left}:r{Right}:t{Top}:b{Bottom}";
}
