/*
 * Pairs a page's bounding box with the root of its element tree.
 */
namespace HtmlDOM;

public class Page
{
    public Rect Box;
    public Node Root;
}
