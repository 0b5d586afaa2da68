using SplinePathLibrary;
using UnityEngine;
using Varwin.Public;

/// <summary>
/// Answers where a route point lies on the spline path and how it is turned there; a route point
/// is a share of the path's length in percent, 0..100, and is clamped to that range.
/// </summary>
public class SplineManager : VarwinObject
{
    // How far before and after the route point, in percent, the camera rotation is smoothed over.
    private const float CameraSmoothingPercent = 5f;

    [SerializeField] private SplinePathContainer _splinePathContainer;

    public Vector3 GetPositionOnPath(float value)
    {
        var (from, to, t) = FindSegment(value);
        return Vector3.Lerp(from.Position, to.Position, t);
    }

    public Vector3 GetRotationOnPath(float value)
    {
        return GetRotation(value).eulerAngles;
    }

    public Vector3 GetRotationOnPathForCamera(float value)
    {
        return Quaternion.Slerp(GetRotation(value - CameraSmoothingPercent),
            GetRotation(value + CameraSmoothingPercent), 0.5f).eulerAngles;
    }

    private Quaternion GetRotation(float value)
    {
        var (from, to, t) = FindSegment(value);
        return Quaternion.Slerp(from.SplineRotation, to.SplineRotation, t);
    }

    // The segment of the polyline through the path's points on which the route point lies, and
    // how far along that segment it is (0..1).
    private (SplineTransform from, SplineTransform to, float t) FindSegment(float value)
    {
        var path = _splinePathContainer.Path;
        var length = 0f;
        for (var i = 1; i < path.Count; i++)
        {
            length += Vector3.Distance(path[i - 1].Position, path[i].Position);
        }

        var distance = Mathf.Clamp(value, 0f, 100f) / 100f * length;
        for (var i = 1; i < path.Count; i++)
        {
            var segment = Vector3.Distance(path[i - 1].Position, path[i].Position);
            if (segment > 0f && distance <= segment) return (path[i - 1], path[i], distance / segment);
            distance -= segment;
        }

        var last = path[path.Count - 1];
        return (last, last, 0f);
    }
}
