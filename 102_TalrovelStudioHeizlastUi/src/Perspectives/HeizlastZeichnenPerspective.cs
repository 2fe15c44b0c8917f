/*
 * Heizlast variant of ZeichnenPerspective that supplies its own static Id and hands the CAD
 * document to the base constructor.
 */
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.Heizlast.Ui.Perspectives
{
    public class HeizlastZeichnenPerspective : ZeichnenPerspective
    {
        /// <summary>
        /// The new modifier hides an inherited member named Id.
        /// </summary>
        public static new string Id
        {
            get { return @"HeizlastZeichnenPerspective"; }
        }

        public HeizlastZeichnenPerspective(ICadDocument cadDocument) : base(cadDocument)
        {
        }
    }
}
