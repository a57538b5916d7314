/*
 * Sole import option, value 1, which limits an import to the bounds.
 */
namespace Valve.VR;

public enum EChaperoneImportFlags
{
    EChaperoneImport_BoundsOnly = 1,
}
