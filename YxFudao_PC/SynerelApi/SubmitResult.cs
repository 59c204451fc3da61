/*
 * Holds a submission reply's numeric status and message id, reducing the status to success or
 * failure.
 */
using TalveLix.Log;

namespace YxFudao_PC.SynerelApi
{
    public class SubmitResult
    {
        public int submitStatus;
        public string msgId;

        public SubmitStatusType SubmitStatusType
        {
            get
            {
                // Only 1 means success; every other value maps to FAILURE.
                return submitStatus == 1 ? SubmitStatusType.SUCCESS : SubmitStatusType.FAILURE;
            }
        }
    }
}
