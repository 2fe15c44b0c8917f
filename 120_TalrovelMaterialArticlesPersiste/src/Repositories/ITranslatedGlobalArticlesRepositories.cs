using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Contract.Repositories
{
    /// <summary>
    /// The articles repository of each language.
    /// </summary>
    public interface ITranslatedGlobalArticlesRepositories
    {
        IGlobalArticlesRepository Get(LanguageId languageId);
    }
}
