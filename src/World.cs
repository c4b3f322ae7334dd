/*
 * Keeps one native world handle in a static field and forwards each public call to the matching
 * native function, with that handle as the first argument. Init must run before the rest, because
 * the field is IntPtr.Zero until then; Round, the getters for size, cells, animals and statistics,
 * and finally Delete, which passes the handle to DW, all use the handle Init stored.
 */
using System;
using System.Runtime.InteropServices;

namespace client
{
    static class World
    {
        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        static extern IntPtr CW(int len, int wid, int animals, byte max_vis, byte max_b_vis, UInt16 hidden_neur, float l_rate);

        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        static extern int DW(IntPtr v);

        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        static extern int GetLength(IntPtr v);

        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        static extern int GetWidth(IntPtr v);

        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        static extern IntPtr GetAnimalsCount(IntPtr v, int length, int width, ref int size);

        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        static extern void GetAnimalsProp(IntPtr v, [In, Out] AnimalProp[] animalsArray, int len, int wid, int size);

        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        static extern void GetCell(IntPtr v, int length, int width, ref Cell cell);

        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        static extern void Round(IntPtr v);

        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        static extern void GetStatistics(IntPtr v, ref Statistics statistics);

        static private IntPtr world;

        /// <summary>
        /// The arguments go to CW unchanged, and the handle it returns becomes the one every other
        /// method uses.
        /// </summary>
        public static void Init(int len, int wid, int animals, byte max_vis, byte max_b_vis, UInt16 hidden_neur, float l_rate)
        {
            world = CW(len, wid, animals, max_vis, max_b_vis, hidden_neur, l_rate);
        }

        public static void Delete()
        {
            DW(world);
        }

        public static int GetLength()
        {
            return GetLength(world);
        }

        public static int GetWidth()
        {
            return GetWidth(world);
        }

        /// <summary>
        /// x and y fill the native length and width parameters; size is passed by ref so the native
        /// call can write it, and the returned pointer goes back to the caller unread.
        /// </summary>
        public static IntPtr GetAnimalsCount(int x, int y, ref int size)
        {
            return GetAnimalsCount(world, x, y, ref size);
        }

        /// <summary>
        /// The caller allocates animalsArray; the extern's [In, Out] marshalling copies the native
        /// writes back into it, and size is passed along as given.
        /// </summary>
        public static void GetAnimalsProp([In, Out] AnimalProp[] animalsArray, int x, int y, int size)
        {
            GetAnimalsProp(world, animalsArray, x, y, size);
        }

        public static void GetCell(int x, int y, ref Cell cell)
        {
            GetCell(world, x, y, ref cell);
        }

        public static void Round()
        {
            Round(world);
        }

        public static void GetStatistics(ref Statistics statistics)
        {
            GetStatistics(world, ref statistics);
        }
    }
}
