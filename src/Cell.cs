using System;

namespace client
{
    /// <summary>
    /// Two bytes in all: the type at offset 0 and content at offset 1, matching the native cell
    /// layout.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct Cell
    {
        /// <summary>
        /// Backed by byte so it fits offset 0; COUNT_OF_CELLS only counts the kinds and is not a
        /// real cell type.
        /// </summary>
        public enum Type : byte
        {
            fruitful,     //!< есть плодоносящие "признаки жизни"
            fruitless,    //!< плодоносящих "признаков жизни" нет - для буцегалов рай, для растений - безжизненная пустыня...
            impassable,   //!< представляет из себя препятствие

            COUNT_OF_CELLS
        };

        [System.Runtime.InteropServices.FieldOffset(0)]
        public Type type;
        [System.Runtime.InteropServices.FieldOffset(1)]
        public byte content;
    }
}
