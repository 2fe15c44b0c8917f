/*
 * Wizard dialog outcomes; resNone (0) is what an unset result holds.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum WizDlgResult
    {
        resNone = 0,
        resOK = 1,
        resOpenFile = 2,
        resOpenLastFile = 3
    }
}
