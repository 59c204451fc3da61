/*
 * Image alignment choices; Right is zero, so it is the default.
 */
namespace TalveLix.Models
{
    public enum ImgAlign
    {
        Right = 0, Middle = 1, Left = 2,
        Arround = 3
    }    
}
