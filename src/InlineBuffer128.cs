/// <summary>
/// Value-type buffer that stores 128 elements of T inline, indexed like an array.
/// </summary>
[System.Runtime.CompilerServices.InlineArray(128)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
internal struct InlineBuffer128<T>
{
    private T _element0;
}
