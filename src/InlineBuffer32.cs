/// <summary>
/// Value-type buffer that stores 32 elements of T inline, indexed like an array.
/// </summary>
[System.Runtime.CompilerServices.InlineArray(32)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
internal struct InlineBuffer32<T>
{
    private T _element0;
}
