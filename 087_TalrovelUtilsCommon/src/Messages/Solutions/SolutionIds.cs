/*
 * Names the solution ids that messages can carry.
 */
namespace Talrovel.Utils.Common.Messages.Solutions
{
    public static class SolutionIds
    {
        public const string ShowComponents  = "ShowComponents";
        public const string RotateComponent = "RotateComponent";
    }
}
