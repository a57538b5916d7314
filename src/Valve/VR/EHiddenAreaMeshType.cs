/*
 * Three mesh kinds are numbered 0 to 2, and Max, at 3, marks their end.
 */
namespace Valve.VR;

public enum EHiddenAreaMeshType
{
    k_eHiddenAreaMesh_Standard = 0,
    k_eHiddenAreaMesh_Inverse = 1,
    k_eHiddenAreaMesh_LineLoop = 2,
    k_eHiddenAreaMesh_Max = 3,
}
