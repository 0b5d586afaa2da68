using System.Collections.Generic;
using UnityEngine;

namespace SplinePathLibrary
{
    /// <summary>
    /// One point of a spline path: where it lies, how it is turned, and how fast the path runs there.
    /// </summary>
    public struct SplineTransform
    {
        public Vector3 Position;
        public Quaternion SplineRotation;
        public float SpeedModifier;
    }

    /// <summary>
    /// Holds a spline path as its ordered list of points.
    /// </summary>
    public class SplinePathContainer : MonoBehaviour
    {
        public List<SplineTransform> Path = new List<SplineTransform>();
    }
}
