/*
 * Snapshot of simulation values that World.GetStatistics fills through a ref parameter; the
 * explicit offsets place the ten unsigned 32-bit fields back to back in 4-byte steps from 0 to 36,
 * a 40-byte block.
 */
using System;
using System.Runtime.InteropServices;

namespace client
{
    [StructLayout(LayoutKind.Explicit)]
    public struct Statistics
    {
        [FieldOffset(0)]
        public UInt32 round;
        [FieldOffset(4)]
        public UInt32 population;
        [FieldOffset(8)]
        public UInt32 alive_animals;
        [FieldOffset(12)]
        public UInt32 dead_animals;
        [FieldOffset(16)]
        public UInt32 oldest_animals_age;
        [FieldOffset(20)]
        public UInt32 best_animal_age;
        [FieldOffset(24)]
        public UInt32 born_animals;
        [FieldOffset(28)]
        public UInt32 created_animals;
        [FieldOffset(32)]
        public UInt32 youngest_animals_age;
        [FieldOffset(36)]
        public UInt32 average_animals_age;
    }
}
