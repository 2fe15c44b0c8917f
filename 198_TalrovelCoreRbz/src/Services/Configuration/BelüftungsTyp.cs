/*
 * Configuration choices for the ventilation type, including none.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    /// <summary>
    /// Belüftungstyp
    /// </summary>
    public enum BelüftungsTyp
    {
        Ohne,
        ÜberDach,
        Belüftungsventil
    }
}
