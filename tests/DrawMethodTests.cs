/*
 * xUnit tests of the GBBGyt draw method against the in-memory polyline store. They check the name
 * it offers, and the shape and extended data of one drawn girder. They also check that calling
 * draw with no numbers draws just the road parts filed under its name.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
    readonly IDrawMethod plugin = new DrawMethod_GBBGyt.DrawMethod_GBBGyt();
    readonly List<ulong> ids = new();

    /// <summary>
    /// The x value doubles as a marker, since it comes back in the polyline's extended data and
    /// shows which road part was drawn.
    /// </summary>
    static Dictionary<string, double> Girder(double x) => new() { ["GBBGH"] = 1.5, ["H1"] = 0.3, ["W1"] = 2, ["x"] = x, ["y"] = 50, ["z"] = 10, ["北偏角"] = Math.PI / 3, ["右偏角"] = 120 };

    [Fact]
    public void OffersGBBGyt() => Assert.Equal(new[] { "GBBGyt" }, plugin.DrawMethod().Item1);

    [Fact]
    public void DrawsOneGirder()
    {
        plugin.DrawMethod().Item2(new() { ["name"] = "G1" }, Girder(100), ids);
        var pline = CCreateObject.Entities[ids.Single()];
        var corner = pline.Points[0];
        Assert.True(pline.Closed);
        Assert.Equal(14, pline.Points.Length);
        // Rounding to nine places lets floating-point error in the computed corner still compare
        // equal.
        Assert.Equal(new[] { 100, 53.2, 9.7 }, new[] { corner.x, corner.y, corner.z }.Select(v => Math.Round(v, 9)));
        Assert.Equal("G1", pline.XData["name"]);
        Assert.Equal("2", pline.XData["W1"]);
    }

    [Fact]
    public void BuildsTheRoadsGirders()
    {
        // Road is static, so these parts stay for any later draw in the same process; the test
        // expects the Other part, whose name is not offered, to produce no polyline.
        BuildRoadExtension.Road.Add(("Other", new(), Girder(0)));
        BuildRoadExtension.Road.Add(("GBBGyt", new(), Girder(30)));
        plugin.DrawMethod().Item2(new(), new(), ids);
        Assert.Equal("30", CCreateObject.Entities[ids.Single()].XData["x"]);
    }
}
