/*
 * Draws a spline path as immediate-mode GL lines, both as editor gizmos and during rendering. Each
 * pair of consecutive path points becomes a ladder piece: two rails offset 0.15 units along each
 * point's rotated right axis, plus one diagonal whose direction alternates per segment.
 */
using SplinePathLibrary;
using UnityEngine;

namespace Varwin.Types.SplineManager_6d11c21a166e4adc94eb6cc21fe6c52c
{
    public class SplineRenderer : MonoBehaviour
    {
        [SerializeField] private SplinePathContainer _splinePathContainer;
        [SerializeField] private Material _material;
        public bool Loop { get; set; }
        public Color SplineColor { get; set; } = Color.cyan;
        public bool VisibleInPlayMode { get; set; }

        private void OnDrawGizmos()
        {
            OnRenderObject();
        }

        private void OnRenderObject()
        {
            // Drawing happens in the desktop editor, or elsewhere only when VisibleInPlayMode is
            // set.
            if (!ProjectData.IsDesktopEditor && !VisibleInPlayMode) return;

            if (!_splinePathContainer) return;

            // Counts drawn segments so the diagonals alternate.
            var n = 0;
            var previous = new SplineTransform();
            var isFirst = true;

            foreach (var point in _splinePathContainer.Path)
            {
                if (isFirst)
                {
                    isFirst = false;
                }
                else
                {
                    DrawPath(previous, point, n++);
                }

                previous = point;
            }

            // With only two points, the closing segment would retrace the single existing segment.
            if (Loop && _splinePathContainer.Path.Count >= 3)
            {
                DrawPath(previous, _splinePathContainer.Path[0], n);
            }
        }

        private void DrawPath(SplineTransform from, SplineTransform to, int n)
        {
            // Speed modifiers of 1 and 0 average to 0.5, giving half brightness; alpha is restored
            // next so dimming never fades transparency.
            var color = SplineColor * Mathf.Lerp(from.SpeedModifier, to.SpeedModifier, 0.5f);
            color.a = SplineColor.a;

            DrawLine(from.Position + from.SplineRotation * Vector3.right * 0.15f,
                to.Position + to.SplineRotation * Vector3.right * 0.15f, color);
            DrawLine(from.Position - from.SplineRotation * Vector3.right * 0.15f,
                to.Position - to.SplineRotation * Vector3.right * 0.15f, color);

            // Even segments run the diagonal from the negative-right rail to the positive-right
            // rail, and odd segments run it the other way.
            var a = n % 2 == 0 ? 1 : -1;

            DrawLine(from.Position - from.SplineRotation * Vector3.right * 0.15f * a,
                to.Position + to.SplineRotation * Vector3.right * 0.15f * a, color);
        }

        private void DrawLine(Vector3 from, Vector3 to, Color color)
        {
            // Pass 0 is bound before each line so the GL calls use this material's shader.
            _material.SetPass(0);
            GL.Begin(GL.LINES);
            GL.Color(color);
            GL.Vertex(from);
            GL.Vertex(to);
            GL.End();
        }
    }
}
