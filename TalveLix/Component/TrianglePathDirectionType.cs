/*
 * Four directions for a triangle path, numbered explicitly from zero to three.
 */
namespace TalveLix.Component
{
    /// <summary>
    /// 三角形路径的方向
    /// </summary>
    public enum TrianglePathDirectionType
    {
        Left = 0,
        top = 1,
        right = 2,
        bottom = 3
    }
}
