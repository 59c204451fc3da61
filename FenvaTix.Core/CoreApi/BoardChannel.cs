/*
 * Two classes with the same shape, each pairing an integer session id with a url string that the
 * constructor sets once; neither adds any behavior.
 */
namespace FenvaTix.Core.CoreApi
{
   

    public class FrontCover
    {
        public int sessionId;
        public string url;

        public FrontCover(int sessionId, string url)
        {
            this.sessionId = sessionId;
            this.url = url;
        }
    }

    public class BoardChannel
    {
        public int sessionId;
        public string url;
        public BoardChannel(int sessionId, string url)
        {
            this.sessionId = sessionId;
            this.url = url;
        }


    }


}
