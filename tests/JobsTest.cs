/*
 * Runs the plugin against the stub: one data row must yield one polyline with the expected points
 * and its fields as extended data, and an empty call must then record one road from the collected
 * ids.
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;
using Mrx.Plugin;
using Xunit;

public class JobsTest
{
    [Fact]
    public void DrawsSectionsThenBuildsRoad()
    {
        var (tags, draw) = new DrawMethod_LMZy.DrawMethod_LMZy().DrawMethod();
        Assert.Equal(new[] { "LMZy" }, tags);
        var ids = new List<ulong>();
        var d = new Dictionary<string, double> { ["LMH1"] = 0.5, ["LMH2"] = 0.2, ["LMW1"] = 1, ["LMW2"] = 2, ["P1"] = 45, ["x"] = 10, ["y"] = 20, ["z"] = 30, ["北偏角"] = Math.PI / 2, ["右偏角"] = 90 };
        draw(new() { ["名称"] = "A" }, d, ids);
        var id = Assert.Single(ids);
        Assert.Equal("10,21,29.5 10,21,29.3 10,23,27.3 10,23,27.5", string.Join(" ", Array.ConvertAll(CCreateObject.Objects[id], p => $"{p.X:g3},{p.Y:g3},{p.Z:g3}")));
        Assert.Contains((id, "名称", "A"), Tools.XData);
        Assert.Contains((id, "P1", "45"), Tools.XData);
        draw(new(), new(), ids);
        // The stub's lists are static, so this holds only while no other test in the process
        // builds a road.
        Assert.Equal(ids, Assert.Single(Tools.Roads));
    }
}
