/*
 * Loads a page dump from the JSON file named by the first argument, prints the page box, then
 * walks the node tree depth-first, printing one line per node indented two spaces per level.
 */
using System;
using System.IO;

using HtmlDOM;
using Newtonsoft.Json;

var page = JsonConvert.DeserializeObject<Page>(File.ReadAllText(args[0]))!;
Console.WriteLine($"page {page.Box}");
PrintNode(page.Root, 0);

void PrintNode(Node node, int depth)
{
    // The rect corner is converted using a 0.75 scale and the page box origin as offset.
    var left = Node.ScaleAndOffset((double)node.Rect.Left, 0.75f, (float)page.Box.Left);
    var top = Node.ScaleAndOffset((double)node.Rect.Top, 0.75f, (float)page.Box.Top);
    var line = $"{new string(' ', depth * 2)}{node.Tag} {node.Rect} at {left}pt,{top}pt font {node.Font.Family} {node.Font.Size}";
    if (node.Text != null)
    {
        line += $" text \"{node.Text}\"";
    }
    if (node.Image != null)
    {
        using var image = Node.GetStreamFromURL(node.Image);
        using var memory = new MemoryStream();
        image.CopyTo(memory);
        line += $" image {memory.Length} bytes";
    }
    Console.WriteLine(line);
    foreach (var child in node.Children ?? [])
    {
        PrintNode(child, depth + 1);
    }
}
