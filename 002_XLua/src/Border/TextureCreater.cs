/*
 * Mirrors the grid into a mapSize × mapSize point-filtered ARGB32 texture, one pixel per cell at x
 * = index % mapSize, y = index / mapSize. Red holds the color id and green the edge color id, both
 * multiplied by 1/256; blue is 0 and alpha is the MapState value written by ComputeState. SetDate
 * builds and fills the whole texture, and UpDateChange rewrites a cell and its eight neighbours
 * using ComputeState's index helpers. Apply then uploads the pending pixel writes.
 */
using UnityEngine;

namespace Border
{
    public class TextureCreater {

        private Texture2D _texture;
        Color[] _colors;
        int _mapSize; 

        float interval = 0.00390625f;
        public ComputeState _compute;
        ILandAreaMgr mgr;


        public bool NeedApply = false;
        public Texture2D Texture
        {
            get
            {
                return _texture;
            }
        }

        public void CreateTexture(int width, int height)
        {
			_texture = new Texture2D (width, height, TextureFormat.ARGB32, false);
			// Point filtering keeps each pixel's encoded values from being blended with
			// neighbouring pixels when sampled.
			_texture.filterMode = FilterMode.Point;
        }

        public void SetPixel(int x, int y, Color col)
        {
            _texture.SetPixel(x, y, col);
        }

        public void SetDate(ILandAreaMgr mgr, int mapSize,ComputeState compute)
        {
            _compute = compute;
            this.mgr = mgr;
            _mapSize = mapSize;
            CreateTexture(_mapSize, _mapSize);
            Color color;
            color = Color.white;
            for (int index = 0; index < mgr.PaintData.Length; index++)
		    {
                int x = index % _mapSize;
                int y = index / _mapSize;
                // For example, id 3 gives r = 3 / 256 ≈ 0.0117.
                color.r = mgr.GetColorId(index) * interval;
                color.g = mgr.GetEdgeColorId(index)* interval;
                color.b = 0;
                color.a = mgr.MapState[index];
                SetPixel(x,y,color);
		    }
        }
        /// <summary>
        /// SetPixel writes stay in the CPU copy until Texture2D.Apply uploads them. This call also
        /// clears NeedApply.
        /// </summary>
        public void Apply()
        {
            _texture.Apply();
            NeedApply = false;
        }
        /// <summary>
        /// Reused for every update; all four channels are set on each call, so no value carries
        /// over from a previous pixel.
        /// </summary>
        Color _color;
        public void UpdatePixel(int index)
        {
            if (index != -1)
            {
                int x = index % _mapSize;
                int y = index / _mapSize;
                _color.r = mgr.GetColorId(index) * interval;
                _color.g = mgr.GetEdgeColorId(index) * interval;
                _color.b = 0;
                _color.a = mgr.MapState[index];
                SetPixel(x,y, _color);
            }
        }
        /// <summary>
        /// Reads MapState as it currently stands, so ComputeState.UpDateChange for the same index
        /// should run first for the alpha channel to carry the new states.
        /// </summary>
        public void UpDateChange(int index)
        {
            UpdatePixel(index);
            UpdatePixel(_compute.GetLeftIndex(index));
            UpdatePixel(_compute.GetRightIndex(index));
            UpdatePixel(_compute.GetUpIndex(index));
            UpdatePixel(_compute.GetDownIndex(index));
            UpdatePixel(_compute.GetLeftUpIndex(index));
            UpdatePixel(_compute.GetLeftDownIndex(index));
            UpdatePixel(_compute.GetRightUpIndex(index));
            UpdatePixel(_compute.GetRightDownIndex(index));
        }
    }
}
