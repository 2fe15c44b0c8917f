/*
 * Three labeling modes, where Auto is zero and so the default of any unset field.
 */
namespace Talrovel.Studio.EntityModel.Beschriftung
{
    public enum Beschriften
    {
        Auto = 0,
        Immer = 1,
        Niemals = 2,
    }
}
