/*
 * Get-only ISolution holding an ID and its parameters; a null parameter array is replaced by an
 * empty one, so Parameters is never null.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.Messages.Services.Solutions
{
    public class Solution : ISolution
    {
        public string Id { get; }
        public SolutionParameter[] Parameters { get; }

        public Solution(string id, SolutionParameter[] parameters = null)
        {
            Id = id;
            Parameters = parameters ?? Array.Empty<SolutionParameter>();
        }
    }
}
