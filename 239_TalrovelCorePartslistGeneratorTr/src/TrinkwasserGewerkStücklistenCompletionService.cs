/*
 * Sets up parts-list completion for one trade: it passes every dependency to the base service
 * unchanged, reports the Abwasser trade id as its completion trade, and marks only
 * IEntwässerungsObjekt components for completion.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;

namespace Talrovel.Core.Partslist.Generator.Trinkwasser
{
    public class TrinkwasserGewerkStücklistenCompletionService : GewerkStücklistenCompletionService
    {
        public TrinkwasserGewerkStücklistenCompletionService(IUnfilteredProductData productData, IMaterialRepository materialRepository, IBauteilFactory bauteilFactory, Func<PartslistCompletionDependencies> partslistCompletionDependenciesFunc, Func<bool> materialauszugMitÜbermessenenLängen)
            : base(productData, materialRepository, bauteilFactory, partslistCompletionDependenciesFunc, materialauszugMitÜbermessenenLängen)
        {
        }

        /// <inheritdoc />
        public override string CompletionTradeId => AbwasserGewerk.Gewerk.Id;

        /// <inheritdoc />
        protected override bool IsBauteilToComplete(IRohrnetzBauteil bauteil)
        {
            // Only the runtime type decides here; a null component fails the is-test and returns
            // false, so it is never completed.
            return bauteil is Hydraulic.Abwasser.Bauteile.Einbauteile.IEntwässerungsObjekt;
        }
    }
}
