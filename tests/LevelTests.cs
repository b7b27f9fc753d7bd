/*
 * Reads each XAML view beside its code-behind file and checks them against each other without
 * running them. Regexes pull handler names and property changes out of the code, and XDocument
 * reads the XAML. The Restart test compares the changes inside one handler's body with all changes
 * in the file. The layout test compares the boxes of clickable elements.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace WpfApplication10.Tests;

/// <summary>
/// Checks each view against its code: the XAML is what the build compiles.
/// </summary>
public class LevelTests
{
    /// <summary>
    /// App.xaml is included, so every view, App.xaml too, needs a code-behind file at its path plus
    /// .cs; otherwise ReadAllText throws.
    /// </summary>
    static readonly string[] Views = Directory.GetFiles(BuildOutputTests.Src, "*.xaml");

    [Fact]
    public void EachHandlerInTheCodeIsHookedInItsView()
    {
        foreach (var view in Views)
        {
            var xaml = File.ReadAllText(view);
            // A handler is any method whose signature starts "void Name(object sender". It counts
            // as hooked if the name appears quoted anywhere in the XAML, as in Click="btn2_Click".
            foreach (Match m in Regex.Matches(File.ReadAllText(view + ".cs"), @"void (\w+)\(object sender"))
                Assert.True(xaml.Contains($"\"{m.Groups[1].Value}\""), $"{m.Groups[1].Value} is not hooked in {Path.GetFileName(view)}");
        }
    }

    /// <summary>
    /// Where a level has a Restart button, its Click handler sets every place, size and hidden
    /// element that the level's code changes back to the value in the XAML.
    /// </summary>
    [Fact]
    public void RestartPutsBackEverythingThatPlayChanges()
    {
        foreach (var view in Views)
        {
            var elements = XDocument.Load(view).Descendants();
            var restart = elements.FirstOrDefault(e => (string?)e.Attribute("Content") == "Restart");
            if (restart == null)
                continue;
            // Only plain Name attributes are keys, so x:Name elements are left out, and a
            // duplicate Name makes ToDictionary throw.
            var start = elements.Where(e => e.Attribute("Name") != null).ToDictionary(e => (string)e.Attribute("Name")!);
            var code = File.ReadAllText(view + ".cs");
            // resets holds only what the Restart handler's body changes, while Changes(code) below
            // spans the whole file, that handler included.
            var resets = Changes(Body(code, (string)restart.Attribute("Click")!));
            foreach (var (name, property) in Changes(code).Keys.Where(k => start.ContainsKey(k.Name)))
            {
                // Visibility must always be reset to Visible. Other properties compare the code's
                // text with the XAML text, so Canvas.SetLeft(img, 120) matches only
                // Canvas.Left="120". A property the handler never sets gives null and fails.
                var expected = property == "Visibility" ? "Visible" : (string?)start[name].Attribute(property);
                resets.TryGetValue((name, property), out var reset);
                Assert.True(reset == expected, $"{Path.GetFileName(view)}: Restart sets {name}.{property} to {reset ?? "nothing"}, not {expected}");
            }
        }
    }

    /// <summary>
    /// An Image without Source, or an element without a size and a place, cannot be seen or
    /// clicked; one that another covers cannot be clicked either.
    /// </summary>
    [Fact]
    public void EachClickableElementIsShownApartAndEachLinkLeadsSomewhere()
    {
        foreach (var view in Views)
        {
            var file = Path.GetFileName(view);
            var elements = XDocument.Load(view).Descendants().ToList();
            var boxes = new List<(string? Name, double Left, double Top, double Right, double Bottom)>();
            foreach (var e in elements.Where(e => e.Name.LocalName is "Image" or "Button"
                && e.Attributes().Any(a => a.Name.LocalName is "Click" or "MouseDown" or "MouseEnter")))
            {
                var name = (string?)e.Attribute("Name");
                string Get(string attribute) =>
                    (string?)e.Attribute(attribute) ?? throw new Xunit.Sdk.XunitException($"{file}: {name} has no {attribute}");
                // Called only for its throw when Source or Content is missing.
                Get(e.Name.LocalName == "Image" ? "Source" : "Content");
                double left = double.Parse(Get("Canvas.Left")), top = double.Parse(Get("Canvas.Top"));
                (string? Name, double Left, double Top, double Right, double Bottom) box =
                    (name, left, top, left + double.Parse(Get("Width")), top + double.Parse(Get("Height")));
                // The strict comparisons let edges touch: a box spanning Left 0 to 50 and another
                // starting at 50 pass. Each box is checked against all earlier ones in document
                // order.
                foreach (var other in boxes)
                    Assert.False(box.Left < other.Right && other.Left < box.Right && box.Top < other.Bottom && other.Top < box.Bottom,
                        $"{file}: {name} and {other.Name} overlap");
                boxes.Add(box);
            }
            foreach (var link in elements.Where(e => e.Name.LocalName == "Hyperlink"))
                Assert.True(link.Attribute("NavigateUri") != null && link.Value.Trim() != "", $"{file}: a link has no address or text");
        }
    }

    /// <summary>
    /// Maps (element, property) to the assigned text. For example, Canvas.SetTop(img1, 30); gives
    /// (img1, Canvas.Top) = "30", and img1.Visibility = Visibility.Hidden; gives (img1, Visibility)
    /// = "Hidden". A later match overwrites an earlier one for the same key.
    /// </summary>
    static Dictionary<(string Name, string Property), string> Changes(string code)
    {
        var changes = new Dictionary<(string, string), string>();
        foreach (Match m in Regex.Matches(code, @"Canvas\.Set(Left|Top)\((\w+), ([^;]+)\);"))
            changes[(m.Groups[2].Value, "Canvas." + m.Groups[1].Value)] = m.Groups[3].Value;
        foreach (Match m in Regex.Matches(code, @"(\w+)\.(Width|Height) = ([^;]+);"))
            changes[(m.Groups[1].Value, m.Groups[2].Value)] = m.Groups[3].Value;
        foreach (Match m in Regex.Matches(code, @"(\w+)\.Visibility = [\w.]*Visibility\.(\w+);"))
            changes[(m.Groups[1].Value, "Visibility")] = m.Groups[2].Value;
        return changes;
    }

    static string Body(string code, string method)
    {
        // Starts at the first brace after "void method(" and counts depth until it returns to
        // zero. For "{ a(); { } }" the depth goes 1, 2, 1, 0, and the result includes both outer
        // braces.
        int open = code.IndexOf('{', code.IndexOf("void " + method + "("));
        int depth = 0, i = open;
        do
            depth += code[i] == '{' ? 1 : code[i] == '}' ? -1 : 0;
        while (depth > 0 && ++i < code.Length);
        return code.Substring(open, i - open + 1);
    }
}
