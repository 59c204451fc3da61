/*
 * Shows a resource in its original form or as an RGB image.
 */
namespace TalveLix.Models
{
    public enum ResShowMode
    {
        OriginRes = 0,
        RGBimg = 1
    }
}
