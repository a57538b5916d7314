/// <summary>
/// Reinterpret helpers for inline buffers; neither method checks length or index against the
/// buffer's element count.
/// </summary>
internal sealed class InlineArrayHelper
{
    // Helper method to create a ReadOnlySpan<T> from an inline array with the given element and length.
    internal static System.ReadOnlySpan<TElement> InlineArrayAsReadOnlySpan<TBuffer, TElement>(in TBuffer buffer, int length)
    {
        // Length must not exceed the buffer's element count, or the span reads past the struct.
        return System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(
            in System.Runtime.CompilerServices.Unsafe.As<TBuffer, TElement>(ref System.Runtime.CompilerServices.Unsafe.AsRef(in buffer)), length);
    }

    internal static ref TElement InlineArrayElementRef<TBuffer, TElement>(ref TBuffer buffer, int index)
    {
        // Index must lie within 0 to element count minus one.
        return ref System.Runtime.CompilerServices.Unsafe.Add(ref System.Runtime.CompilerServices.Unsafe.As<TBuffer, TElement>(ref buffer), index);
    }
}
