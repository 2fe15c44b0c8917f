/*
 * Declares a hidden CAD entity command registered as "AddÜberSprünge". It receives a
 * KreuzungsOptimierungsRegel through its constructor, which lets the command registration supply
 * the rule, and keeps it in a read-only field.
 */
using System;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules;
using Talrovel.Messages.Services;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.AddÜberSprüngeCommand
{
    [CommandRegistration("AddÜberSprünge", Hidden = true)]
    internal class AddÜberSprüngeCommand : CadEntityCommand
    {
        private readonly KreuzungsOptimierungsRegel _kreuzungsOptimierungsRegel;
        /// <summary>
        /// The rule is stored as given, with no null check.
        /// </summary>
        public AddÜberSprüngeCommand(KreuzungsOptimierungsRegel kreuzungsOptimierungsRegel)
        {
            _kreuzungsOptimierungsRegel = kreuzungsOptimierungsRegel;
        }

        public override void ExecuteNonInteractive()
        {
            throw new NotImplementedException("AddÜberSprünge muss noch ins Dpni");
        }
    }
}
