// Stand-in for ToolBuddy's pooling SubArray, which the Curvy spline library hands its caches in: an array and how much of it is used.
namespace ToolBuddy.Pooling.Collections
{
    public struct SubArray<T>
    {
        public SubArray(T[] array)
        {
            Array = array;
            Count = array.Length;
        }

        public T[] Array { get; }

        public int Count { get; }

        public T this[int index] => Array[index];
    }
}
