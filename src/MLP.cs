/*
 * Holds one native network handle, created by the static constructor on first use of MLP and then
 * passed to every Learn and Test call.
 */
using System;
using System.Runtime.InteropServices;

namespace client
{
    static class MLP
    {
        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        static extern IntPtr MPL_init(int input, int hiddens, int output, float l_rate);
        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        private static extern void MPL_learn(IntPtr v);
        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        private static extern void MPL_test(IntPtr v);
        [DllImport("neuronet.dll", CharSet = CharSet.Ansi)]
        private static extern void MPL_free(IntPtr v);

        static private IntPtr mlp;

        static MLP()
        {
            // Sizes the network as 54 inputs, 192 hidden units and 7 outputs, with a learning rate
            // of 0.1.
            mlp = MPL_init(54, 192, 7, 0.1f);
        }

        public static void Learn()
        {
            MPL_learn(mlp);
        }

        public static void Test()
        {
            MPL_test(mlp);
        }
    }
}
