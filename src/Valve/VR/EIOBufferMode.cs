namespace Valve.VR;

/// <summary>
/// Distinct bits 1, 2 and 512 that OR-combine, so Read plus Create gives 513.
/// </summary>
public enum EIOBufferMode
{
    Read = 1,
    Write = 2,
    Create = 512,
}
