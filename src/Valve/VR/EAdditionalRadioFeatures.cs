/*
 * Distinct bits 1, 2 and 4 that can be OR-combined, with None as zero.
 */
namespace Valve.VR;

public enum EAdditionalRadioFeatures
{
    None = 0,
    HTCLinkBox = 1,
    InternalDongle = 2,
    ExternalDongle = 4,
}
