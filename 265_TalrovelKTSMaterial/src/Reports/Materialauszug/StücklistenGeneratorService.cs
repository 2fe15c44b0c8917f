/*
 * Builds a KTS Stückliste from ProductIds. Each product becomes a Stück with article data, tagged
 * with the active document's project-relative file name and the trade "KTS". The document and
 * repository are fetched once per call, and an optional project generator then applies its
 * part-list rules to the finished list.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Services;
using Talrovel.Core.Material.Contracts;
using Talrovel.KTS.Material.Contracts;
using Talrovel.Studio.Engine.DocumentModel;
using ProductId = Talrovel.KTS.Material.Contracts.ProductId;

namespace Talrovel.KTS.Material.Reports.Materialauszug
{
    public class StücklistenGeneratorService
    {
        private readonly Func<IDocument> _activeDocumentFactory;
        private readonly IProjektStücklistenGenerator _projektStücklistenGeneratorFactory;
        private readonly Func<IMaterialRepository> _materialRepositoryFactory;

        public Stückliste CreateStückliste(IEnumerable<ProductId> productIds)
        {
            var stueckliste = new Stückliste();
            var fileNameRelativeToProject = _activeDocumentFactory().FileNameRelativeToProject;

            var materialRepository = _materialRepositoryFactory();
            // An empty sequence gives an empty list, which still goes through the rules when a
            // generator is present.
            foreach (var productId in productIds)
            {
                var stueck = productId.ErzeugeStückMitArtikelDaten(materialRepository);

                stueck.DocumentName = fileNameRelativeToProject;
                stueck.Gewerk = "KTS";
                stueckliste.Add(stueck);
            }

            if (_projektStücklistenGeneratorFactory == null)
                return stueckliste;

            var generatedStückliste = _projektStücklistenGeneratorFactory.ExecutePartListRules(stueckliste);

            return generatedStückliste;
        }
    }
}
