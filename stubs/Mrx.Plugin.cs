// Stand-in for the CAD system's API (Mrx.Plugin): keeps each polyline in memory.
using System.Runtime.InteropServices;

namespace Mrx.Plugin
{
    public struct Point
    {
        public double x, y, z;

        public Point(double x, double y, double z) => (this.x, this.y, this.z) = (x, y, z);
    }

    public static class CCreateObject
    {
        public static Dictionary<ulong, (Point[] Points, bool Closed, Dictionary<string, string> XData)> Entities = new();

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            Entities[(ulong)Entities.Count + 1] = (MemoryMarshal.CreateSpan(ref first, count).ToArray(), closed, new());
            return (ulong)Entities.Count;
        }

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            foreach (ref var p in Entities[id].Points.AsSpan())
            {
                p = new Point(p.x * cos - p.y * sin, p.x * sin + p.y * cos, p.z);
            }
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            foreach (ref var p in Entities[id].Points.AsSpan())
            {
                p = new Point(p.x + to.x - from.x, p.y + to.y - from.y, p.z + to.z - from.z);
            }
        }
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => CCreateObject.Entities[id].XData[key] = value;
    }
}
