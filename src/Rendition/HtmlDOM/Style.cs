/*
 * Raw CSS border, margin, padding and color strings for a node, kept unparsed.
 */
namespace HtmlDOM;

public class Style
{
    public string? border;
    public string? margin;
    public string? padding;
    public string? color;
}
