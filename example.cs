/*
 * Acts as the plugin's host: prints its tags, passes each argument as a row to the draw action
 * with one shared id list, ends with an empty call, then prints what the stub recorded.
 */
#:project src/DrawMethod_LMZy.csproj
// Plays the host's part: each argument "key=value ..." is one row.
using MainFormWithIterface;
using Mrx.Plugin;

var (tags, draw) = new DrawMethod_LMZy.DrawMethod_LMZy().DrawMethod();
Console.WriteLine(string.Join(" ", tags));
var ids = new List<ulong>();
foreach (var row in args)
{
    var s = new Dictionary<string, string>();
    var d = new Dictionary<string, double>();
    foreach (var kv in row.Split(' ').Select(pair => pair.Split('=', 2)))
        if (double.TryParse(kv[1], out var n)) d[kv[0]] = n; else s[kv[0]] = kv[1];
    draw(s, d, ids);
}
draw(new(), new(), ids);
foreach (var o in CCreateObject.Objects)
    Console.WriteLine(o.Key + ": " + string.Join(" ", Array.ConvertAll(o.Value, p => $"({p.X:0.###},{p.Y:0.###},{p.Z:0.###})")));
foreach (var x in Tools.XData) Console.WriteLine(x);
foreach (var r in Tools.Roads) Console.WriteLine("road: " + string.Join(" ", r));
