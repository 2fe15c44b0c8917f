/*
 * Three edit modes: INIT 0, SINGLEEDIT 1, MULTIEDIT 2.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum EditModus
    {
        INIT,
        SINGLEEDIT,
        MULTIEDIT
    }
}
