/*
 * Exposes per-index color and edge color ids plus paint and map-state arrays.
 */
using UnityEngine;

/// <summary>
/// 地块管理
/// 地块和资料描述使用方式，地块响应
/// </summary>
public interface ILandAreaMgr
{
    int GetColorId(int index);

    int GetEdgeColorId(int index);

    int[] PaintData { get; }

    float[] MapState { get; }
}
