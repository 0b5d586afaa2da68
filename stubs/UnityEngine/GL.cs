// Stand-in for the Unity engine's immediate-mode drawing (GL, Material): the renderer is not
// rebuilt; GL records the lines drawn in the current frame, with their colour, for the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GL
    {
        public const int LINES = 1;

        private static readonly List<Line> DrawnLines = new List<Line>();
        private static Color _color = new Color(1f, 1f, 1f, 1f);
        private static Vector3? _start;
        private static Color _startColor;

        /// <summary>The lines drawn in the current frame.</summary>
        public static IReadOnlyList<Line> Lines => DrawnLines;

        public static void Begin(int mode)
        {
            _start = null;
        }

        public static void Color(Color color)
        {
            _color = color;
        }

        // In LINES mode each two vertices make a line, coloured as at its first vertex.
        public static void Vertex(Vector3 vertex)
        {
            if (_start == null)
            {
                _start = vertex;
                _startColor = _color;
                return;
            }
            DrawnLines.Add(new Line(_start.Value, vertex, _startColor));
            _start = null;
        }

        public static void End()
        {
            _start = null;
        }

        internal static void ClearLines()
        {
            DrawnLines.Clear();
        }

        public readonly record struct Line(Vector3 From, Vector3 To, Color Color);
    }

    public class Material : Object
    {
        public bool SetPass(int pass)
        {
            return true;
        }
    }
}
