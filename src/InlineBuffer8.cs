/// <summary>
/// Value-type buffer that stores 8 elements of T inline, indexed like an array.
/// </summary>
[System.Runtime.CompilerServices.InlineArray(8)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
internal struct InlineBuffer8<T>
{
    private T _element0;
}
