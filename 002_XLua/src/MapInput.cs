/*
 * Draws one area on its own small square grid. Init sizes the grid to the larger side of the
 * area's rectangle, scales and places the object over that rectangle, binds a fresh border texture
 * and paints each cell the given predicate accepts with the area id. It exposes the same grid
 * accessors as LandAreaMgr so the Border compute and texture code can read it. Init must run
 * before any other member, since it allocates the arrays.
 */
using FensaVio;
using System;
using UnityEngine;
using XLua;
using Debug = UnityEngine.Debug;

[XLua.LuaCallCSharp]
public class MapInput : MonoBehaviour, ILandAreaMgr
{
    public int size;
    /// <summary>
    /// Kept after Init so LandAreaMgr.HighlightLandArea can reuse it.
    /// </summary>
    public Func<int, int, bool> isValid;
    public int _areaId;
    public Border.ComputeState _compute;
    public Border.TextureCreater _creater;
    public int[] _paintData;
    public float[] _mapState;
    public int _colorId;
    public static readonly int CellNum = Shader.PropertyToID("_CellNum");
    public static readonly int MainTex = Shader.PropertyToID("_MainTex");

    /// <summary>
    /// The bound is a fixed 1500 on world coordinates, not the local grid size.
    /// </summary>
    public bool WithinMap(int x) => x >= 0 && x < 1500;

    public bool WithinMap(int x, int y) => WithinMap(x) && WithinMap(y);

    public void Init(int x, int y, int width, int length, int areaId, int colorId, Color[] colors, Func<int, int, bool> isValid)
    {
        _areaId = areaId;
        _colorId = colorId;
        // Example: x 10, width 6, length 4 give size 6 and localPosition (13, 0, y + 3), centering
        // the square on the rectangle's start plus half its size.
        size = Math.Max(width, length); 
        _compute = new Border.ComputeState();
        _creater = new Border.TextureCreater();
        _creater._compute = _compute;
        
        _paintData = new int[size * size];
        _mapState = new float[size * size];
        
        var trans = transform;
        trans.localScale = new Vector3(size, size, size);
        trans.localPosition = new Vector3(x + size/2.0f, 0, y + size/2.0f);
        GetComponent<MeshRenderer>().material.SetInt(CellNum, size);
        this.isValid = isValid;
        _compute.SetDate(this, size);
        _compute.InitTexture();

        _creater.SetDate(this, size, _compute);

        GetComponent<MeshRenderer>().material.SetTexture(MainTex, _creater.Texture);
        GetComponent<MeshRenderer>().material.SetColorArray("_Colors", colors);
        // Painting happens before the single Apply so the texture shows the final state.
        UpdateArea(x, y, width, length);
        _creater.Apply();
    }
    
    public int GetColorId(int index)
    {
        // Cells painted with this area id show its color; all others show color 0.
        if (_paintData[index] == _areaId)
        {
            return _colorId; 
        }
        return 0;
    }
    
    public int GetEdgeColorId(int index)
    {
        return GetColorId(index);
    }
    
    public int[] PaintData => _paintData;
    public float[] MapState => _mapState;
    
    public void UpdateArea(int startX, int startY, int width, int length)
    {
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < length; y++)
            {
                var targetX = startX + x;
                var targetY = startY + y;
                if (!WithinMap(targetX, targetY))
                {
                    continue;
                }

                // World cell to local index: start (10,20), cell (12,21) and size 6 give 6 * 1 + 2
                // = 8. Cells beyond width by length stay 0.
                int index = size * (targetY - startY) + (targetX - startX);
                if (isValid(targetX, targetY))
                {
                    _paintData[index] = _areaId;
                }
                else
                {
                    _paintData[index] = 0;
                }

                _compute.UpDateChange(index);
                _creater.UpDateChange(index);
            }
        }
    }
}
