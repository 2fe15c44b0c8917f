/*
 * Solution with the fixed id "ShowLorrivanComponents" that lists component ids and carries one
 * sequence-id parameter.
 */
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;
using System.Linq;

namespace Talrovel.Core.Dpni.Implementation.Solutions
{
    public class ShowLorrivanComponentsSolution : IdListSolution
    {
        public const string SequenceIdParameter = "sequenceIdParameter";

        /// <summary>
        /// Only the first sequence id is kept. An empty array gives a null parameter value, and a
        /// null array throws.
        /// </summary>
        public ShowLorrivanComponentsSolution(string[] componentIds, string[] sequenceIds) : 
            base("ShowLorrivanComponents", componentIds, new[] { new SolutionParameter(SequenceIdParameter, sequenceIds.FirstOrDefault()) })
        {
        }
    }
}
