/*
 * Builds a distance band along area borders for a square grid of area ids, plus an 8-bit neighbour
 * mask for each band pixel. The constructor runs three passes in fixed order. SetBorder gives
 * pixels touching another area or the grid edge distance 1, and CalculateDisField spreads
 * distances inward from them breadth-first. CalculateTileType then reads those distances to build
 * the masks. Results come from GetDisField and GetTileType, both indexed [x, y], while realData is
 * read row-major as y * size + x.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace KSFramework
{
    public class CalculateDistanceField
    {
        private int MIN_SIDE = 0;
        private int MAX_SIDE = 999;
        private int PER_LAYER_NUM = 1000;
        private byte[] realData;
        int checkWidth = 23;
        /// <summary>
        /// Scratch state written by IsSide and read by IsSideByDir; the current pixel's area id
        /// must be set before any direction is tested.
        /// </summary>
        int posId;
        byte curAreaId;
        private float[,] disField;
        private float[,] tileType;
        /// <summary>
        /// The first four entries are orthogonal steps and the last four diagonal;
        /// CalculateDisField relies on this order to charge 1.414 for i &gt;= 4.
        /// </summary>
        private static int[,] DIR = new int[8, 2]
        {
            { 1, 0 },
            { -1, 0 },
            { 0, 1 },
            { 0, -1 },
            { 1, 1 },
            { 1, -1 },
            { -1, 1 },
            { -1, -1 }
        };

        /// <summary>
        /// Uses a 1000 x 1000 grid, so realData needs at least 1,000,000 bytes.
        /// </summary>
        public CalculateDistanceField(byte[] realData, int x) : this(realData, x, 1000)
        {
        }

        /// <summary>
        /// x is the band width in distance units, not a coordinate. Each pass reads the previous
        /// pass's output, so they must run in this order.
        /// </summary>
        public CalculateDistanceField(byte[] realData, int x, int size)
        {
            PER_LAYER_NUM = size;
            MIN_SIDE = 0;
            MAX_SIDE = size - 1;

            disField = new float[PER_LAYER_NUM, PER_LAYER_NUM];
            tileType = new float[PER_LAYER_NUM, PER_LAYER_NUM];
            this.realData = realData;
            checkWidth = x;
            SetBorder();
            CalculateDisField();
            CalculateTileType();
        }


        //border
        void SetBorder()
        {
            for (int y = 0; y < PER_LAYER_NUM; y++)
            {
                for (int x = 0; x < PER_LAYER_NUM; x++)
                {
                    if (IsSide(x, y))
                    {
                        disField[x, y] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Tests only the four orthogonal neighbours, so a pixel touching another area only
        /// diagonally is not a border pixel.
        /// </summary>
        bool IsSide(int x, int y)
        {
            posId = y * PER_LAYER_NUM + x;
            curAreaId = realData[posId];
            if (IsSideByDir(x, y, 0, 1))
            {
                return true;
            }

            if (IsSideByDir(x, y, 1, 0))
            {
                return true;
            }

            if (IsSideByDir(x, y, 0, -1))
            {
                return true;
            }

            if (IsSideByDir(x, y, -1, 0))
            {
                return true;
            }

            return false;
        }

        bool IsSideByDir(int x, int y, int flagX, int flagY)
        {
            // A neighbour outside the map or in another area makes this pixel a border pixel.
            if (x + flagX < MIN_SIDE || x + flagX > MAX_SIDE || y + flagY < MIN_SIDE || y + flagY > MAX_SIDE)
            {
                return true;
            }

            //face
            int face = (y + flagY) * PER_LAYER_NUM + x + flagX;
            return realData[face] != curAreaId;
        }

        // Spread distances from the border pixels in 8 directions up to checkWidth.
        void CalculateDisField()
        {
            Queue<(int, int)> queue = new Queue<(int, int)>();
            bool[,] vis = new bool[PER_LAYER_NUM, PER_LAYER_NUM];
            for (int y = 0; y < PER_LAYER_NUM; y++)
            {
                for (int x = 0; x < PER_LAYER_NUM; x++)
                {
                    if (disField[x, y] == 1)
                    {
                        vis[x, y] = true;
                        queue.Enqueue((x, y));
                    }
                }
            }

            while (queue.Count > 0)
            {
                (int, int) curPos = queue.Dequeue();
                for (int i = 0; i < 8; i++)
                {
                    int x = curPos.Item1 + DIR[i, 0];
                    int y = curPos.Item2 + DIR[i, 1];

                    if (x >= MIN_SIDE && x <= MAX_SIDE && y >= MIN_SIDE && y <= MAX_SIDE)
                    {
                        float add = i >= 4 ? 1.414f : 1;
                        float val = disField[curPos.Item1, curPos.Item2] + add;
                        // Zero marks a pixel not yet reached. A pixel is updated, and possibly
                        // enqueued again, whenever a shorter path reaches it. Border pixels keep 1
                        // because any path to them costs at least 2.
                        if (disField[x, y] == 0 || disField[x, y] > val)
                        {
                            disField[x, y] = val;
                            // With checkWidth 23, a pixel at 22 still spreads, and its neighbours
                            // get 23 or 23.414 but are not enqueued; values never exceed
                            // checkWidth - 1 + 1.414, and farther pixels stay 0.
                            if (val <= checkWidth - 1)
                            {
                                queue.Enqueue((x, y));
                            }
                        }
                    }
                }
            }
        }

        public void CalculateTileType()
        {
            for (int y = 0; y < PER_LAYER_NUM; y++)
            {
                for (int x = 0; x < PER_LAYER_NUM; x++)
                {
                    // Pixels outside the band keep tile type 0. A band pixel whose only same-area
                    // band neighbours are above (0, 1) and right (1, 0) gets 1 + 4 = 5; all eight
                    // gives 255.
                    if (disField[x, y] >= 1)
                    {
                        int tileValue = 0;
                        // One bit per same-area neighbour, clockwise starting at (0, 1).
                        if (IsDisField(x, y, 0, 1))
                            tileValue += 1;
                        if (IsDisField(x, y, 1, 1))
                            tileValue += 2;
                        if (IsDisField(x, y, 1, 0))
                            tileValue += 4;
                        if (IsDisField(x, y, 1, -1))
                            tileValue += 8;
                        if (IsDisField(x, y, 0, -1))
                            tileValue += 16;
                        if (IsDisField(x, y, -1, -1))
                            tileValue += 32;
                        if (IsDisField(x, y, -1, 0))
                            tileValue += 64;
                        if (IsDisField(x, y, -1, 1))
                            tileValue += 128;
                        tileType[x, y] = tileValue;
                    }
                }
            }
        }

        /// <summary>
        /// A neighbour counts only if it lies inside the grid, inside the band and in the same area
        /// as the pixel.
        /// </summary>
        bool IsDisField(int x, int y, int flagX, int flagY)
        {
            if (x + flagX < MIN_SIDE || x + flagX > MAX_SIDE || y + flagY < MIN_SIDE || y + flagY > MAX_SIDE)
            {
                return false;
            }

            byte otherId = realData[(y + flagY) * PER_LAYER_NUM + x + flagX];
            byte cur = realData[y * PER_LAYER_NUM + x];
            return disField[x + flagX, y + flagY] > 0 && otherId == cur;
        }

        /// <summary>
        /// Returns the internal arrays, not copies, so changes made by a caller alter this object's
        /// results.
        /// </summary>
        public float[,] GetDisField()
        {
            return disField;
        }

        public float[,] GetTileType()
        {
            return tileType;
        }
    }
}
