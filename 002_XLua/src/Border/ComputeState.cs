/*
 * Classifies each cell of a square grid of color ids by how it joins its eight neighbours, and
 * writes the result into the manager's MapState array. A cell index is y * _mapSize + x. Each Get*
 * neighbour method returns that neighbour's id minus 1, and each Get*Index method returns the
 * neighbour's index; both return -1 past the map edge. SetState combines these reads into one
 * state value per cell. UpDateChange reruns it for an edited cell and its ring of neighbours.
 * SetDate has to run first, because every other method reads mgr and _mapSize.
 */
namespace Border
{
    public class ComputeState
    {
        /// <summary>
        /// Width and height of the grid. The row tests compare index / _mapSize with _mapSize - 1,
        /// so the grid is taken to be square. It must be positive, since every method divides by
        /// it.
        /// </summary>
        private int _mapSize;
        /// <summary>
        /// Equals 1/256. States are stored as (n + 0.5) * DataStep, the middle of the n-th
        /// 1/256-wide step; for example, n = 4 gives 4.5 / 256 ≈ 0.0176.
        /// </summary>
        private const float DataStep = 0.00390625f;
        private ILandAreaMgr mgr;

        /// <summary>
        /// Stores the grid source and its size. Call this before any other member, since each of
        /// them dereferences mgr or divides by _mapSize.
        /// </summary>
        public void SetDate(ILandAreaMgr mgr, int mapSize)
        {
            this.mgr = mgr;
            _mapSize = mapSize;
        }

        /// <summary>
        /// Reads the left neighbour (x - 1) as id minus 1, and returns -1 for a cell in column 0.
        /// An empty neighbour (id 0) also yields -1, so callers cannot tell it from the map edge.
        /// </summary>
        public int GetLeft(int index)
        {
            if (index % _mapSize == 0)
            {
                return -1;
            }
            return mgr.GetColorId(index - 1) - 1;
        }

        /// <summary>
        /// Index-only form of GetLeft. With _mapSize 4, index 8 (x 0) gives -1 and index 9 gives 8.
        /// </summary>
        public int GetLeftIndex(int index)
        {
            if (index % _mapSize == 0)
            {
                return -1;
            }
            return index - 1;
        }

        /// <summary>
        /// Right neighbour (x + 1), with -1 in the last column. With _mapSize 4, index 7 has x 3
        /// and so returns -1.
        /// </summary>
        public int GetRight(int index)
        {
            if (index % _mapSize == (_mapSize - 1))
            {
                return -1;
            }
            return mgr.GetColorId(index + 1) - 1; 
        }

        public int GetRightIndex(int index)
        {
            if (index % _mapSize == (_mapSize - 1))
            {
                return -1;
            }
            return index + 1;
        }

        /// <summary>
        /// "Up" is the next row, index + _mapSize, which TextureCreater writes one pixel row
        /// higher. Cells in the top row return -1.
        /// </summary>
        public int GetUp(int index)
        {
            if ((index / _mapSize) == (_mapSize - 1))
            {
                return -1;
            }
            return mgr.GetColorId(index + _mapSize) - 1;
        }

        public int GetUpIndex(int index)
        {
            if ((index / _mapSize) == (_mapSize - 1))
            {
                return -1;
            }
            return index + _mapSize;
        }


        /// <summary>
        /// "Down" is the previous row, index - _mapSize, and row 0 returns -1.
        /// </summary>
        public int GetDown(int index)
        {
            if ((index / _mapSize) == 0)
            {
                return -1;
            }
            return mgr.GetColorId(index - _mapSize) - 1;
        }

        public int GetDownIndex(int index)
        {
            if ((index / _mapSize) == 0)
            {
                return -1;
            }
            return index - _mapSize;
        }


        /// <summary>
        /// A diagonal returns -1 if either its column test or its row test fails. With _mapSize 4,
        /// index 4 (x 0, y 1) fails the column test for left-down even though its row has a row
        /// below it.
        /// </summary>
        public int GetLeftDown(int index)
        {
            if (index % _mapSize == 0)
            {
                return -1;
            }
            if ((index / _mapSize) == 0)
            {
                return -1;
            }
            return mgr.GetColorId(index - _mapSize - 1) - 1;
        }

        /// <summary>
        /// Same bounds as GetLeftDown; with _mapSize 4, index 5 (x 1, y 1) gives 0.
        /// </summary>
        public int GetLeftDownIndex(int index)
        {
            if (index % _mapSize == 0)
            {
                return -1;
            }
            if ((index / _mapSize) == 0)
	        {
		        return -1;
	        }
            return index - _mapSize - 1;
        }

        public int GetLeftUp(int index)
        {
            if (index % _mapSize == 0)
            {
                return -1;
            }
            if ((index / _mapSize) == (_mapSize - 1))
            {
                return -1;
            }
            return mgr.GetColorId(index + _mapSize - 1) - 1; 
        }

        public int GetLeftUpIndex(int index)
        {
            if (index % _mapSize == 0)
            {
                return -1;
            }
            if ((index / _mapSize) == (_mapSize - 1))
            {
                return -1;
            }
            return index + _mapSize - 1; 
        }

        public int GetRightDown(int index)
        {
            if (index % _mapSize == (_mapSize - 1))
            {
                return -1;
            }
            if ((index / _mapSize) == 0)
            {
                return -1;
            }
            return mgr.GetColorId(index - _mapSize + 1) - 1; 
        }

        public int GetRightDownIndex(int index)
        {
            if (index % _mapSize == (_mapSize - 1))
            {
                return -1;
            }
            if ((index / _mapSize) == 0)
            {
                return -1;
            }
            return index - _mapSize + 1; 
        }

        public int GetRightUp(int index)
        {
            if (index % _mapSize == (_mapSize - 1))
            {
                return -1;
            }
            if ((index / _mapSize) == (_mapSize - 1))
            {
                return -1;
            }
            return mgr.GetColorId(index + _mapSize + 1) - 1; 
        }

        public int GetRightUpIndex(int index)
        {
            if (index % _mapSize == (_mapSize - 1))
            {
                return -1;
            }
            if ((index / _mapSize) == (_mapSize - 1))
            {
                return -1;
            }
            return index + _mapSize + 1; 
        }
        /// <summary>
        /// Skips -1, so the edge value returned by the Get*Index methods can be passed straight in.
        /// </summary>
        public void Compute(int index)
        {
            if(index != -1)
            {
                SetState(index);
            }
        }

        /// <summary>
        /// A cell's state depends on the ids of its eight neighbours, so an id change at index can
        /// alter all nine states around it, and each one is recomputed. SetState reads only ids and
        /// writes only its own MapState entry, so the order of these calls does not change the
        /// result.
        /// </summary>
        public void UpDateChange(int index)
        {
            Compute(index);
            Compute(GetUpIndex(index));
            Compute(GetDownIndex(index));
            Compute(GetLeftIndex(index));
            Compute(GetRightIndex(index));
            Compute(GetLeftUpIndex(index));
            Compute(GetLeftDownIndex(index));
            Compute(GetRightUpIndex(index));
            Compute(GetRightDownIndex(index));
        }

        /// <summary>
        /// Sets MapState entries 0 to PaintData.Length - 1 to state 0, the same value SetState
        /// gives empty cells. MapState must be at least that long.
        /// </summary>
        public void InitTexture()
        {
            for(int i = 0; i < mgr.PaintData.Length; i++)
            {
                mgr.MapState[i] = DataStep * 0.5f;
            }
        }

        /// <summary>
        /// Scratch values for SetState. They are overwritten on each call and only meaningful
        /// during it.
        /// </summary>
        int up = -1;
        int down = -1;
        int left = -1;
        int right = -1;
        int leftDown = -1;
        int leftUp = -1;
        int rightDown = -1;
        int rightUp = -1;

        /// <summary>
        /// True when that orthogonal neighbour has the same id as the cell.
        /// </summary>
        bool upPass = false;
        bool downPass = false;
        bool leftPass = false;
        bool rightPass = false;

        /// <summary>
        /// True when that diagonal neighbour has a different id, is empty, or lies off the map.
        /// </summary>
        bool leftDownBlock = false;
        bool leftUpBlock = false;
        bool rightDownBlock = false;
        bool rightUpBlock = false;
        /// <summary>
        /// Derives one cell's state from which of its four orthogonal neighbours share its id. A
        /// diagonal is considered only when both orthogonal sides flanking that corner match, and
        /// then only whether it differs. Example: a cell of id 3 has left and up neighbours of id
        /// 3, right and down neighbours of other ids, and a left-up diagonal of id 5. leftPass and
        /// upPass select the left+up branch, and leftUpBlock moves it to 17.5 * DataStep ≈ 0.0684.
        /// </summary>
        public void SetState(int index)
        {
            // Empty cells (id 0) get state 0 and skip the neighbour reads.
            if(mgr.GetColorId(index) == 0)
            {
                mgr.MapState[index] = DataStep * 0.5f;
                return;
            }
            up = GetUp(index);
            down = GetDown(index);
            left = GetLeft(index);
            right = GetRight(index);
            // Because id 0 has already returned, selfColorIndex is never -1 here. So neighbours
            // that are off the map or empty never count as matching.
            int selfColorIndex = mgr.GetColorId(index) - 1;

            upPass = selfColorIndex == up;
            downPass = selfColorIndex == down;
            leftPass = selfColorIndex == left;
            rightPass = selfColorIndex == right;

            leftUp = GetLeftUp(index);
            leftUpBlock = (selfColorIndex != leftUp);
            leftDown = GetLeftDown(index);
            leftDownBlock = (selfColorIndex != leftDown);
            rightUp = GetRightUp(index);
            rightUpBlock = (selfColorIndex != rightUp);
            rightDown = GetRightDown(index);
            rightDownBlock = (selfColorIndex != rightDown);
            // All 16 combinations of the four pass flags are handled below, and each writes its
            // own value over this one.
            mgr.MapState[index] = DataStep * 0.5f;
            // The cell matches on all four sides, so every corner is flanked by matches. All 16
            // combinations of the diagonal blocks are listed, each with a distinct state.
            if (leftPass && rightPass && upPass && downPass)
            {
                if (leftDownBlock && leftUpBlock && rightDownBlock && rightUpBlock)
	            {
		            // All four diagonals differ, so the matching region has a notch at each
		            // corner.
		            mgr.MapState[index] = DataStep * 4.5f;
	            }
	            else if (!leftDownBlock && leftUpBlock && rightDownBlock && rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 12.5f;
	            }
	            else if (leftDownBlock && !leftUpBlock && rightDownBlock && rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 20.5f;
	            }
	            else if (leftDownBlock && leftUpBlock && !rightDownBlock && rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 28.5f;
	            }
	            else if (leftDownBlock && leftUpBlock && rightDownBlock && !rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 36.5f;
	            }
	            else if (leftDownBlock && leftUpBlock && !rightDownBlock && !rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 44.5f;
	            }
	            else if (!leftDownBlock && !leftUpBlock && rightDownBlock && rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 52.5f;
	            }
	            else if (!leftDownBlock && leftUpBlock && !rightDownBlock && rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 60.5f;
	            }
	            else if (leftDownBlock && !leftUpBlock && rightDownBlock && !rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 5.5f;
	            }
	            else if (!leftDownBlock && leftUpBlock && rightDownBlock && !rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 13.5f;
	            }
	            else if (leftDownBlock && !leftUpBlock && !rightDownBlock && rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 21.5f;
	            }
	            else if (leftDownBlock && !leftUpBlock && !rightDownBlock && !rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 29.5f;
	            }
	            else if (!leftDownBlock && leftUpBlock && !rightDownBlock && !rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 37.5f;
	            }
	            else if (!leftDownBlock && !leftUpBlock && rightDownBlock && !rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 45.5f;
	            }
	            else if (!leftDownBlock && !leftUpBlock && !rightDownBlock && rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 53.5f;
	            }
	            else if (!leftDownBlock && !leftUpBlock && !rightDownBlock && !rightUpBlock)
	            {
		            mgr.MapState[index] = DataStep * 55.5f;
	            }
            }
            else if (leftPass && !rightPass && !upPass && !downPass)
	        {
		        // Only one orthogonal side matches, here the left. No corner has both flanking
		        // sides matching, so diagonals are not read; the next three branches follow the
		        // same pattern for right, up and down.
		        mgr.MapState[index] = DataStep * 6.5f;
	        }
	        else if (!leftPass && rightPass && !upPass && !downPass)
	        {
		        mgr.MapState[index] = DataStep * 1.5f;
	        }
	        else if (!leftPass && !rightPass && upPass && !downPass)
	        {
		        mgr.MapState[index] = DataStep * 2.5f;
	        }
	        else if (!leftPass && !rightPass && !upPass && downPass)
	        {
		        mgr.MapState[index] = DataStep * 3.5f;
	        }
	        else if (!leftPass && rightPass && upPass && !downPass)
	        {
		        // Two adjacent sides match, right and up. Only the right-up corner lies between
		        // them, and a differing right-up diagonal moves the state from 8.5 to 16.5. The
		        // other three adjacent pairs follow the same pattern, with the blocked value 8
		        // higher.
		        mgr.MapState[index] = DataStep * 8.5f;
		        if (rightUpBlock)
		        {
			        mgr.MapState[index] = DataStep * 16.5f;
		        }
	        }
	        else if (leftPass && !rightPass && upPass && !downPass)
	        {
		        mgr.MapState[index] = DataStep * 9.5f;
		        if (leftUpBlock)
		        {
			        mgr.MapState[index] = DataStep * 17.5f;
		        }
	        }
	        else if (!leftPass && rightPass && !upPass && downPass)
	        {
		        mgr.MapState[index] = DataStep * 10.5f;
		        if (rightDownBlock)
		        {
			        mgr.MapState[index] = DataStep * 18.5f;
		        }
	        }
	        else if (leftPass && !rightPass && !upPass && downPass)
	        {
		        mgr.MapState[index] = DataStep * 11.5f;
		        if (leftDownBlock)
		        {
			        mgr.MapState[index] = DataStep * 19.5f;
		        }
	        }
	        else if (!leftPass && rightPass && upPass && downPass)
	        {
		        // Three sides match, all but the left, so the two right-hand corners decide the
		        // state. Both differing gives 48.5, only right-down gives 32.5, only right-up
		        // gives 40.5, and neither gives 24.5. The next three branches rotate this rule.
		        mgr.MapState[index] = DataStep * 24.5f;
		        if (rightUpBlock && rightDownBlock)
		        {
			        mgr.MapState[index] = DataStep * 48.5f;
		        }
		        else if (rightDownBlock)
		        {
			        mgr.MapState[index] = DataStep * 32.5f;
		        }
		        else if (rightUpBlock)
		        {
			        mgr.MapState[index] = DataStep * 40.5f;
		        }
	        }
	        else if (leftPass && !rightPass && upPass && downPass)
	        {
		        mgr.MapState[index] = DataStep * 25.5f;
		        if (leftUpBlock && leftDownBlock)
		        {
			        mgr.MapState[index] = DataStep * 49.5f;
		        }
		        else if (leftDownBlock)
		        {
			        mgr.MapState[index] = DataStep * 33.5f;
		        }
		        else if (leftUpBlock)
		        {
			        mgr.MapState[index] = DataStep * 41.5f;
		        }
	        }
	        else if (leftPass && rightPass && !upPass && downPass)
	        {
		        mgr.MapState[index] = DataStep * 26.5f;
		        if (leftDownBlock && rightDownBlock)
		        {
			        mgr.MapState[index] = DataStep * 50.5f;
		        }
		        else if (rightDownBlock)
		        {
			        mgr.MapState[index] = DataStep * 34.5f;
		        }
		        else if (leftDownBlock)
		        {
			        mgr.MapState[index] = DataStep * 42.5f;
		        }
	        }
	        else if (leftPass && rightPass && upPass && !downPass)
	        {
		        mgr.MapState[index] = DataStep * 27.5f;
		        if (leftUpBlock && rightUpBlock)
		        {
			        mgr.MapState[index] = DataStep * 51.5f;
		        }
		        else if (rightUpBlock)
		        {
			        mgr.MapState[index] = DataStep * 35.5f;
		        }
		        else if (leftUpBlock)
		        {
			        mgr.MapState[index] = DataStep * 43.5f;
		        }
	        }
	        else if (leftPass && rightPass && !upPass && !downPass)
	        {
		        // Only the opposite sides left and right match; they share no corner, so no
		        // diagonal is read.
		        mgr.MapState[index] = DataStep * 56.5f;
	        }
	        else if (!leftPass && !rightPass && upPass && downPass)
	        {
		        // Only up and down match, again with no shared corner.
		        mgr.MapState[index] = DataStep * 57.5f;
	        }
	        else if (!leftPass && !rightPass && !upPass && !downPass)
	        {
		        // No orthogonal neighbour shares the cell's id, so the cell stands alone.
		        mgr.MapState[index] = DataStep * 58.5f;
	        }
        }
    }
}
