/*
 * Per-animal record laid out byte by byte so that World.GetAnimalsProp can have native code fill
 * an AnimalProp array in place; ID and age take four bytes each, and the remaining fields one byte
 * each up to offset 13.
 */
namespace client
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct AnimalProp
    {
        [System.Runtime.InteropServices.FieldOffset(0)]
        public uint ID;
        [System.Runtime.InteropServices.FieldOffset(4)]
        public uint age;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public byte power;
        [System.Runtime.InteropServices.FieldOffset(9)]
        public byte attack;
        [System.Runtime.InteropServices.FieldOffset(10)]
        public byte armor;
        [System.Runtime.InteropServices.FieldOffset(11)]
        public byte isPlant;
        [System.Runtime.InteropServices.FieldOffset(12)]
        public byte isDead;
        [System.Runtime.InteropServices.FieldOffset(13)]
        public Actions last_action;
    }
}
