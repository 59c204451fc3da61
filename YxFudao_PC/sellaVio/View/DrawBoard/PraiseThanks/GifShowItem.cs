/*
 * Describes one reward tile before it is built: image, caption, sending role and the reward
 * style's integer value.
 */
using System.Drawing;
using sellaVio.Class.Drawing;

namespace sellaVio.View.DrawBoard.PraiseThanks
{
    /// <summary>
    /// Gif展示图标说明等
    /// </summary>
    public class GifShowItem
    {
        public Image gifimage;
        public string discription;
        public RewardSendRole sendFrom;
        public int type;
    }
}
