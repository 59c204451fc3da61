/*
 * Subscription form steps from SubsrcibeRule = 0 to ConnectConsultant = 6.
 */
namespace YxFudao_PC.View
{
    enum frmStatus
    {
        SubsrcibeRule=0,
        InfoComfirm,
        SubsrcibeFial,
        SelectTea,
        MergeCourse,
        ChangeClassHourOrTea,
        ConnectConsultant
    }
}
