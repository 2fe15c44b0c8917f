/*
 * Contract for an analysis rule: identifying texts, a CanExecute check and Execute producing a
 * RohrnetzAnalyseResult.
 */
namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse
{
    public interface IAnalyseRegel
    {
        string Name { get; }

        RohrnetzAnalyseResult Execute();

        bool CanExecute { get; }

        string Category { get; }

        string Description { get; }
    }
}
