// Stands in for the missing NoInfoHint of YxFudao_PC.View (written from its callers: the empty
// states of the courseware viewer CourseWareViewer2, the playback list PlayBackFrm, the resource
// lists of ResourceMain and the teacher list, which build it with or without its text and set
// SetShowImg, SetText or InfoShow). It is the "nothing here" panel of ComponentV2.Common under the
// older names.
using System.Drawing;
using YxFudao_PC.ComponentV2.Common;

namespace YxFudao_PC.View
{
    /// <summary>
    /// "Nothing here" panel: a picture with a line of text under it, centred.
    /// </summary>
    public class NoInfoHint : NoDataHint
    {
        public NoInfoHint()
        {
        }

        public NoInfoHint(string text)
        {
            this.Message = text;
        }

        /// <summary>The text shown under the picture.</summary>
        public string InfoShow
        {
            get { return this.Message; }
            set { this.Message = value; }
        }

        public void SetShowImg(Image img)
        {
            this.SetImage = img;
        }

        public void SetText(string text)
        {
            this.Message = text;
        }
    }
}
