/*
 * Prints the names the GBBGyt draw method offers and, with no arguments, queues each
 * standard-input line as a road part. It then calls draw once, with the arguments as numbers, and
 * prints each polyline draw added with its points and extended data.
 */
using System.Globalization;
using MainFormWithIterface;
using Mrx.Plugin;

// Invariant culture makes double.Parse expect a dot decimal separator whatever the machine's
// locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var (names, draw) = new DrawMethod_GBBGyt.DrawMethod_GBBGyt().DrawMethod();
Console.WriteLine(string.Join(" ", names));
// Each pair must read key=value: an empty line or a pair without '=' throws
// IndexOutOfRangeException, and a repeated key makes ToDictionary throw.
Dictionary<string, double> Numbers(string[] pairs) => pairs.Select(a => a.Split('=')).ToDictionary(a => a[0], a => double.Parse(a[1]));
// Stops at end of input, when ReadLine returns null, and is skipped entirely once any argument is
// given.
while (args.Length == 0 && Console.ReadLine() is string line)
{
    BuildRoadExtension.Road.Add((names[0], new(), Numbers(line.Split(' '))));
}
var ids = new List<ulong>();
draw(new(), Numbers(args), ids);
foreach (var id in ids)
{
    var pline = CCreateObject.Entities[id];
    Console.WriteLine($"{id} closed={pline.Closed} {string.Join(" ", pline.Points.Select(p => $"{p.x},{p.y},{p.z}"))} {string.Join(" ", pline.XData.Select(kv => $"{kv.Key}={kv.Value}"))}");
}
