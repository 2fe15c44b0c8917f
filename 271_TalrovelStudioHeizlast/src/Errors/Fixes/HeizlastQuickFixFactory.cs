/*
 * Quick-fix factory for the heat-load module. Its constructor registers seven quick-fix types,
 * each with a parameterless creator, so the base factory can build them by type.
 */
using Talrovel.Common.QuickFixes.Implementation;

namespace Talrovel.Studio.Heizlast.Errors.Fixes
{
    public class HeizlastQuickFixFactory : QuickFixFactory
    {
        public HeizlastQuickFixFactory()
        {
            // Each lambda returns a new instance, so every request gets a fresh quick fix.
            RegisterQuickFixCreator(typeof(CreateGaubenWandQuickFix), () => new CreateGaubenWandQuickFix());
            RegisterQuickFixCreator(typeof(CreateWandDurchbruchQuickFix), () => new CreateWandDurchbruchQuickFix());
            RegisterQuickFixCreator(typeof(DeleteFehlerhafteHeizflaechenZuordnungenQuickFix), () => new DeleteFehlerhafteHeizflaechenZuordnungenQuickFix());
            RegisterQuickFixCreator(typeof(MarkiereDefekteGaubeQuickFix), () => new MarkiereDefekteGaubeQuickFix());
            RegisterQuickFixCreator(typeof(MarkiereRaumgruppeQuickFix), () => new MarkiereRaumgruppeQuickFix());
            RegisterQuickFixCreator(typeof(ShowSelectedObjectsQuickFix), () => new ShowSelectedObjectsQuickFix());
            RegisterQuickFixCreator(typeof(VerbindeDaecherQuickFix), () => new VerbindeDaecherQuickFix());
        }
    }
}
