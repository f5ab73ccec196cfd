// Stand-in for the host program and its CAD system's API: keeps all in memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mrx.Plugin
{
    /// <summary>
    /// Imitates the host's CAD calls in memory: polylines become point arrays in a static
    /// dictionary, and extended data and road builds go to static lists.
    /// </summary>
    public struct Point
    {
        public double X, Y, Z;
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }
    }
    public static class CCreateObject
    {
        public static Dictionary<ulong, Point[]> Objects = new();
        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            var id = (ulong)Objects.Count + 1;
            Objects[id] = MemoryMarshal.CreateReadOnlySpan(ref first, count).ToArray();
            return id;
        }
        public static void ObjectTransform_Z(ulong id, double angle) { Objects[id] = Array.ConvertAll(Objects[id], p => new Point(p.X * Math.Cos(angle) - p.Y * Math.Sin(angle), p.X * Math.Sin(angle) + p.Y * Math.Cos(angle), p.Z)); }
        public static void ObjectMove(ulong id, Point from, Point to) { Objects[id] = Array.ConvertAll(Objects[id], p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z)); }
    }
}

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[] 纳入绘制的标签, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> 绘制方法) DrawMethod();
    }
    public static class Tools
    {
        public static List<(ulong, string, string)> XData = new();
        public static List<List<ulong>> Roads = new();
        public static void AddXData(ulong id, string key, string value) { XData.Add((id, key, value)); }
        public static void BuildRoad(this IDrawMethod method, List<ulong> ids) { Roads.Add(new List<ulong>(ids)); }
    }
}
