/*
 * Registers a draw routine under the name "GBBGyt" that builds a closed cross-section outline for
 * a plate girder. When the numeric dictionary is empty, it calls BuildRoadExtension.BuildRoad
 * instead. Otherwise it reads sizes and placement from d, builds the profile in a local x-z plane
 * and mirrors it across x. It then rotates the profile about Z, moves it to the insertion point,
 * attaches every entry of both dictionaries as extended data and appends the new id to tempIds.
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;
using Mrx.Plugin;

namespace DrawMethod_GBBGyt
{
    public class DrawMethod_GBBGyt : IDrawMethod
    {
        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            // The name array pairs with DrawGirder as the callback to run for it.
            return (new string[] { "GBBGyt" }, DrawGirder);
        }

        void DrawGirder(Dictionary<string, string> s,
                 Dictionary<string, double> d,
                 List<ulong> tempIds)
        {
            if (d.Count == 0)
            {
                BuildRoadExtension.BuildRoad(this, tempIds);
                return;
            }
            double r = 1.75;
            // A missing key here throws KeyNotFoundException.
            double 钢板梁梁高 = d["GBBGH"];
            double 顶板高度 = d["H1"];
            double 钢板梁梁宽 = d["W1"];

            // Every point uses 2.5 - z, which equals -H1, so the top edge sits H1 below the
            // origin; with H1 = 0.3 that is -0.3.
            double z = 顶板高度 + 2.5;

            double x0 = d["x"];
            double y0 = d["y"];
            double z0 = d["z"];

            double 走向角 = d["北偏角"];
            // Only 右偏角 is converted from degrees; 北偏角 is used as given.
            double 右偏角 = d["右偏角"]*Math.PI/180;
            double theta = (走向角 + 右偏角) - Math.PI / 2;

            Point[] corners =
            {
                new Point(-钢板梁梁宽-0.8-0.15-0.25,0,2.5-z),
                new Point(-钢板梁梁宽-0.8-0.15,        0,2.5-z),
                new Point(-钢板梁梁宽-0.8-0.15,        0,2.5-z-0.13),
                new Point(-钢板梁梁宽-0.8    ,        0,2.5-z-0.13),

                new Point(-钢板梁梁宽-0.8,        0,2.5-z-钢板梁梁高),
                new Point(-钢板梁梁宽,             0,2.5-z-钢板梁梁高),

                new Point(-钢板梁梁宽,             0,2.5-z-0.13),

                new Point(-钢板梁梁宽-0.8-0.15-0.25+r-0.4,             0,2.5-z-0.13),
                new Point(-钢板梁梁宽-0.8-0.15-0.25+r-0.4,             0,2.5-z),
                new Point(-钢板梁梁宽-0.8-0.15-0.25+r,             0,2.5-z),

                new Point(-钢板梁梁宽-0.8-0.15-0.25+r,             0,2.5-z-0.13-0.05493),
                new Point(-钢板梁梁宽-0.8-0.15-0.25+r-0.15,        0,2.5-z-0.13-0.05493),
                new Point(-钢板梁梁宽-0.8-0.15-0.25+r-0.15,        0,2.5-z-钢板梁梁高-0.35),
                new Point(-钢板梁梁宽-0.8-0.15-0.25,             0,2.5-z-钢板梁梁高-0.35)
            };

            for (int i = 0; i < corners.Length; i++)
            {
                // Negating x mirrors the outline, which is built toward negative x, so that it
                // lies on the positive side.
                corners[i].x *= -1;
            }

            var id = CCreateObject.CreatePline(ref corners[0], corners.Length, true);

            // The rotation is applied while the profile is still at the local origin, before the
            // move to (x, y, z).
            CCreateObject.ObjectTransform_Z(id, theta);
            CCreateObject.ObjectMove(id, new Point(), new Point(x0, y0, z0));
            foreach (var kv in s)
            {

                Tools.AddXData(id, kv.Key, kv.Value);
            }
            foreach (var kv in d)
            {
                // Numeric values are stored as text through ToString.
                Tools.AddXData(id, kv.Key, kv.Value.ToString());
            }
            tempIds.Add(id);
        }
    }
}
