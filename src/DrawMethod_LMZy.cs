/*
 * Registers a drawing routine for the "LMZy" label. Given string and numeric parameters, it builds
 * a closed four-point profile in the x-z plane. It then rotates the profile about Z, moves it to
 * (x, y, z), attaches every parameter as extended data, and records its id in the shared list.
 */
using System;
using System.Collections.Generic;
using Mrx.Plugin;
using MainFormWithIterface;

namespace DrawMethod_LMZy
{
    public class DrawMethod_LMZy : IDrawMethod
    {
        public (string[] 纳入绘制的标签, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> 绘制方法) DrawMethod()
        {
            return (new string[] { "LMZy" }, 绘制方法);
        }
        private void 绘制方法(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
        {
            // An empty numeric dictionary skips drawing and hands the collected ids to BuildRoad.
            if (d.Count == 0)
            {
                this.BuildRoad(tempIds); return;
            }
            // Any missing key throws KeyNotFoundException.
            double h1 = d["LMH1"];
            double h2 = d["LMH2"];
            double w1 = d["LMW1"];
            double w2 = d["LMW2"];
            double p1n = d["P1"] * Math.PI / 180.0;
            double h = h1 + 2;

            double x = d["x"];
            double y = d["y"];
            double z = d["z"];
            double 北偏角 = d["北偏角"];
            double 右偏角 = d["右偏角"] * Math.PI / 180.0;
            // For example, h1=3, h2=1, w1=5, w2=4, P1=45 gives (5,0,-3), (5,0,-4), (9,0,-8),
            // (9,0,-7).
            var pts = new Point[] { new Point(w1, 0, 2 - h),
            new Point(w1, 0, 2 - h - h2),
            new Point(w1 + w2, 0, 2 - h - h2 - w2 * Math.Tan(p1n)),
            new Point(w1 + w2, 0, 2 - h - w2 * Math.Tan(p1n))
            };
            var id = CCreateObject.CreatePline(ref pts[0], pts.Length, true);
            // The rotation happens while the shape is still at the origin, before the move.
            CCreateObject.ObjectTransform_Z(id, 北偏角 + 右偏角 - Math.PI / 2.0);
            CCreateObject.ObjectMove(id, default(Point), new Point(x, y, z));
            foreach (var item in s)
            {
                Tools.AddXData(id, item.Key, item.Value);
            }
            foreach (var item in d)
            {
                Tools.AddXData(id, item.Key, item.Value.ToString());
            }
            tempIds.Add(id);
        }
    }
}
