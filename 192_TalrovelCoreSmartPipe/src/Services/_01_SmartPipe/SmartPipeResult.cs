/*
 * Holds the outcome of a smart-pipe computation: four read-only collections (pipes to create,
 * handles to remove, components to create, messages) and one SpResultPipe named LastDividedLine.
 * The constructor stores the references it receives without null checks. The getter-only
 * properties expose them unchanged.
 */
using System.Collections.Generic;
using Talrovel.Core.SmartPipe.Model;

namespace Talrovel.Core.SmartPipe.Services._01_SmartPipe
{
    public class SmartPipeResult
    {
      

        public SmartPipeResult(IReadOnlyCollection<SpResultPipe> pipesToGenerate,
            IReadOnlyCollection<string> handlesToRemove,
            IReadOnlyCollection<SpResultComponent> componentsToGenerate, SpResultPipe lastDividedLine,
            IReadOnlyCollection<SpMessage> messages)

        {
            PipesToGenerate = pipesToGenerate;
            HandlesToRemove = handlesToRemove;
            ComponentsToGenerate = componentsToGenerate;
            Messages = messages;
            LastDividedLine = lastDividedLine;
        }

        public IReadOnlyCollection<SpResultPipe> PipesToGenerate { get; }

        public IReadOnlyCollection<string> HandlesToRemove { get; }

        public IReadOnlyCollection<SpResultComponent> ComponentsToGenerate { get; }

        public IReadOnlyCollection<SpMessage> Messages { get; }

        public SpResultPipe LastDividedLine { get; }

    }

   
}
