// Stand-in for the host program (MainFormWithIterface) that loads draw methods and builds the road.
namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }

    public static class BuildRoadExtension
    {
        public static List<(string Name, Dictionary<string, string> Texts, Dictionary<string, double> Numbers)> Road = new();

        public static void BuildRoad(this IDrawMethod method, List<ulong> ids)
        {
            var (names, draw) = method.DrawMethod();
            foreach (var part in Road.Where(part => names.Contains(part.Name)))
            {
                draw(part.Texts, part.Numbers, ids);
            }
        }
    }
}
