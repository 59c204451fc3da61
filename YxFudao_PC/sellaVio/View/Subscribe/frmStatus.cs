/*
 * Lists seven internal states of the subscribe form, numbered in declaration order from
 * SubsrcibeRule as 0.
 */
namespace sellaVio.View.Subscribe
{
    internal enum frmStatus
    {
        SubsrcibeRule,
        InfoComfirm,
        SubsrcibeFial,
        SelectTea,
        MergeCourse,
        ChangeClassHourOrTea,
        ConnectConsultant
    }

}
