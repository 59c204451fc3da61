/*
 * Distinguishes examples, exercises and the KAOFAKNOWLEDGEPOINT kind.
 */
namespace sellaVio.View.CommonContrls
{
    public enum CheckType
    {
        EXAMPLE,
        EXERCISE,
        KAOFAKNOWLEDGEPOINT
    }
}
