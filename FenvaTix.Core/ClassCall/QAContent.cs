namespace FenvaTix.Core.ClassCall
{
    /// <summary>
    /// Content of a question-call invitation, sent as JSON with the RTM call; the teacher's side
    /// shows who is calling.
    /// </summary>
    public class QAContent
    {
        public string realname;
    }
}
