/*
 * Lists planar shadow filtering levels: single-point, 2x2 PCF and 3x3 PCF.
 */
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.Rendering;

namespace PlanarShadow.Scripts.Runtime
{
    public enum PlanarShadowQuality
    {
        Point = 0,
        PCF2x2 = 1,
        PCF3x3 = 2,
    }
}
