/*
 * Holds empty placeholder methods, plus startClass, which joins through LorroRo.Join with an empty
 * string, sets empty failure and success callbacks, and then calls Start.
 */
using System.Linq;
using FenvaTix.Core.ClassCall;

using System.Windows.Forms;
using FenvaTix.Core;

namespace FenvaTix.Core
{
    class TestCore
    {

        void init()
        {

        }

        void startMainForm()
        {

        }

        void OnReceiveDial(IClassCall classCall)
        {

        }

        void startClass()
        {
            IClassCall classCall = LorroRo.Join("");
            // Both callbacks are set before Start is called, so they are in place before the call
            // begins.
            classCall.SetOnStartFail((errorCode, reason) =>
            {

            });

            classCall.SetOnStartSuccess(roomInfo =>
            {

            });

            // The argument evaluates to 60 * 1000 = 60000.
            classCall.Start(60 * 1000);
        }

        void enterClassroom()
        {

        }

    }
}
