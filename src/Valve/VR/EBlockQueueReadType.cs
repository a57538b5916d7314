/*
 * Three zero-based read modes selecting the latest, new or next block.
 */
namespace Valve.VR;

public enum EBlockQueueReadType
{
    BlockQueueRead_Latest = 0,
    BlockQueueRead_New = 1,
    BlockQueueRead_Next = 2,
}
