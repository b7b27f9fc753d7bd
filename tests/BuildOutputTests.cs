/*
 * Checks the built game from outside. It finds the repository root, loads the compiled exe's WPF
 * resources, and compares them and the files beside the exe with the views and paths named in the
 * source. The game must therefore be built first, in the same configuration as the tests.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace WpfApplication10.Tests;

/// <summary>
/// Reads the built game, never runs it: WPF does not run on Linux.
/// </summary>
public class BuildOutputTests
{
    static readonly string Root = FindRoot();
    /// <summary>
    /// ExeDir takes the folder above the test's own output folder, so a base directory ending in
    /// Release/&lt;framework&gt;/ gives src/bin/Release/net48.
    /// </summary>
    internal static readonly string Src = Path.Combine(Root, "src");
    // The game is built in the same configuration as these tests.
    static readonly string ExeDir = Path.Combine(Src, "bin",
        new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/', '\\')).Parent!.Name, "net48");

    static string FindRoot()
    {
        // Walks up until a folder holds src/WpfApplication10.csproj; if none does, Parent becomes
        // null and the loop throws.
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "src", "WpfApplication10.csproj")))
            dir = dir.Parent!;
        return dir.FullName;
    }

    static string[] Resources()
    {
        var exe = Assembly.LoadFile(Path.Combine(ExeDir, "WpfApplication10.exe"));
        using var reader = new ResourceReader(exe.GetManifestResourceStream("WpfApplication10.g.resources")!);
        return reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToArray();
    }

    /// <summary>
    /// Collects each text from the folder name up to the next double quote, so
    /// Source="imagini/a.png" gives imagini/a.png; duplicates are dropped.
    /// </summary>
    static string[] PathsNamed(string folder) =>
        Directory.GetFiles(Src, "*.xaml").Concat(Directory.GetFiles(Src, "*.cs"))
            .SelectMany(f => Regex.Matches(File.ReadAllText(f), folder + "/[^\"]+").Select(m => m.Value))
            .Distinct().ToArray();

    [Fact]
    public void EachViewAndTheStartWindowIsCompiled()
    {
        var resources = Resources();
        var app = File.ReadAllText(Path.Combine(Src, "App.xaml"));
        var start = Regex.Match(app, "StartupUri=\"([^\"]+)\"").Groups[1].Value;
        // The start window's path is appended, and each view is looked up as its lowercased .baml
        // name, so MainWindow.xaml must appear as mainwindow.baml.
        var views = Directory.GetFiles(Src, "*.xaml").Select(Path.GetFileName)
            .Where(f => f != "App.xaml").Append(start);
        foreach (var view in views)
            Assert.Contains(Path.ChangeExtension(view!, ".baml").ToLowerInvariant(), resources);
    }

    [Fact]
    public void EachImageNamedInTheSourcesIsAResource()
    {
        var resources = Resources();
        var images = PathsNamed("imagini");
        Assert.NotEmpty(images);
        foreach (var image in images)
            Assert.Contains(image.ToLowerInvariant(), resources);
    }

    [Fact]
    public void EachSoundNamedInTheSourcesIsBesideTheExe()
    {
        var sounds = PathsNamed("sunete");
        Assert.NotEmpty(sounds);
        foreach (var sound in sounds)
            Assert.True(File.Exists(Path.Combine(ExeDir, sound)), sound + " is not beside the exe");
    }
}
