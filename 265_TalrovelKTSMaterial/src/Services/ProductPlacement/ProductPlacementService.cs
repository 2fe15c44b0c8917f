/*
 * Turns design components into catalogue products by sending each component to the one rule
 * registered for its type, then builds a material list whose entries carry trade-catalogue article
 * data. The constructor gives every rule a back-reference to this service, so rules can reach the
 * shared product repository. OpenDatabase must open that repository before any rule queries it.
 * CreateStückliste resolves each component's product ids, turns each id into a list entry and tags
 * it with the active drawing's relative file name while advancing the progress indicator. Dispose
 * closes the repository.
 */
namespace Talrovel.KTS.Material.Services.ProductPlacement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Partslist.Model;
    using Talrovel.Common.UiServices.Progress;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.KTS.Material.Contracts;
    using Talrovel.KTS.Material.Repositories;
    using Talrovel.KTS.Material.Reports.Materialauszug;
    using Talrovel.Studio.Engine.DocumentModel;

    /// <summary>
    /// Defines the VDI 3805 repository which can handle different rules to select products.
    /// </summary>
    public class ProductPlacementService : IProductPlacementService, IDisposable
    {
        #region Fields.

        /// <summary>
        /// The DatanormRepositoryFactory.
        /// </summary>
        private readonly Func<IMaterialRepository> _datanormRepositoryFactory;

        /// <summary>
        /// The ActiveDocumentService.
        /// </summary>
        private readonly Func<IDocument> _activeDocumentFactory;

        /// <summary>
        /// The progress in statusbar.
        /// </summary>
        private readonly IProgressIndicator _progressIndicator;

        #endregion

        #region Constructors and Destructors.

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductPlacementService"/> class.
        /// </summary>
        /// <param name="rules">
        /// The available rules to determine which product can be used for a given bauteil.
        /// </param>
        /// <param name="merkmalRepository">
        /// The merkmal Repository.
        /// </param>
        /// <param name="datanormRepositoryFactory">
        /// The datanorm repository.
        /// </param>
        /// <param name="activeDocumentFactory">
        /// Gets the active document.
        /// </param>
        /// <param name="progressIndicator">
        /// The progress Indicator.
        /// </param>
        public ProductPlacementService(
            IProductPlacementRule[] rules,
            BauteilMerkmaleRepository merkmalRepository,
            Func<IMaterialRepository> datanormRepositoryFactory,
            Func<IDocument> activeDocumentFactory,
            IProgressIndicator progressIndicator)
        {
            this.BauteilMerkmaleRepository = merkmalRepository;
            this._datanormRepositoryFactory = datanormRepositoryFactory;
            _activeDocumentFactory = activeDocumentFactory;
            this._progressIndicator = progressIndicator;
            this.Options = new ProductPlacementOptions();
            this.Rules = rules;

            // Every rule receives this instance here, so the caller does not wire rules itself; a
            // null rules array throws NullReferenceException at this loop.
            foreach (var rule in this.Rules)
            {
                rule.ProductPlacementService = this;
            }
        }

        /// <summary>
        /// Gets the BauteilMerkmale repository.
        /// </summary>
        public BauteilMerkmaleRepository BauteilMerkmaleRepository { get; }

        /// <summary>
        /// Gets the options.
        /// </summary>
        internal ProductPlacementOptions Options { get; private set; }

        /// <summary>
        /// Gets the rules.
        /// </summary>
        internal IEnumerable<IProductPlacementRule> Rules { get; }
        #endregion

        #region Public Methods and Operators.

        /// <summary>
        /// This method returns a bill of material of KTS-Bauteile from the given bauteil.
        /// </summary>
        /// <param name="bauteile">
        /// The bauteile.
        /// </param>
        /// <returns>
        /// The <see cref="T:Talrovel.Common.Partslist.Model.Stückliste"/>.
        /// </returns>
        public Stückliste CreateStückliste(IEnumerable<IBauteilMerkmale> bauteile)
        {
            // The input is materialized once, so its length can size the progress bar and the
            // sequence is not enumerated twice; an array input is reused as is.
            var bauteileArray = bauteile as IBauteilMerkmale[] ?? bauteile.ToArray();
            this._progressIndicator.StartWork("Erstelle Materialliste...", bauteileArray.Length);
            var all = new Stückliste();
            // The name is read once, so every entry in one list carries the same document name
            // even if the active document changes during the run.
            var filename = this._activeDocumentFactory.Invoke().FileNameRelativeToProject;
            // One repository instance serves all entries of this call.
            IMaterialRepository datanormRepository = this._datanormRepositoryFactory.Invoke();  // for acces to datanorm registore
            foreach (var bauteil in bauteileArray)
            {
                // The counter is incremented before the component is resolved. With three
                // components it reaches 3 after the last one, even if that component yields no
                // products.
                this._progressIndicator.ProgressValue++;
                // A component can add zero, one or several entries, and an empty input returns an
                // empty list.
                foreach (var productId in this.ResolveProductIds(bauteil))
                {
                    Stück stk = productId.ErzeugeStückMitArtikelDaten(datanormRepository); // Stücklisteneintrag wird mit Information für den Katalog gefüllt.
                    stk.DocumentName = filename;
                    all.Add(stk);
                }
            }

            return all;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // After this the repository's connection is cleared, so OpenDatabase must be called
            // again before further lookups.
            this.BauteilMerkmaleRepository.Dispose();
        }

        /// <summary>
        /// Algorithm to find suitable Bauteile from the KTS database
        /// </summary>
        /// <param name="bauteil">The bauteil<see cref="IBauteilMerkmale"/>.</param>
        /// <returns>
        /// The resolved bauteil ids
        /// </returns>
        public IEnumerable<ProductId> ResolveProductIds(IBauteilMerkmale bauteil)
        {
            // Single throws InvalidOperationException when no rule type matches or when several
            // do. IsInstanceOfType also accepts subclasses, so a rule for a base type and a rule
            // for its derived type both match a derived component.
            return this.Rules.Where(rule => rule.BauteilType.IsInstanceOfType(bauteil)).Single().FindProducts(bauteil); // by bauteil a different rule can be used
        }

        /// <summary>
        /// This method returns a list of KTS-Bauteile from the given bauteil.
        /// </summary>
        /// <param name="bauteile">
        /// The bauteile.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable{ProductId}"/>.
        /// </returns>
        public IEnumerable<ProductId> ResolveProductIds(IEnumerable<IBauteilMerkmale> bauteile)
        {
            var productIds = new List<ProductId>();

            foreach (IBauteilMerkmale bauteil in bauteile)
            {
                // Ids are collected eagerly in component order, so a failing rule lookup surfaces
                // here rather than when the result is enumerated.
                productIds.AddRange(this.ResolveProductIds(bauteil));
            }

            return productIds;
        }

        /// <summary>
        /// This method opens the sqlite datbase given in FileName.
        /// </summary>
        /// <param name="ktsDbFileName">
        /// The KtsDbFileName.
        /// </param>
        public void OpenDatabase(string ktsDbFileName = null)
        {
            // A null name makes the repository fall back to its default database file; until this
            // runs, repository queries throw InvalidOperationException.
            this.BauteilMerkmaleRepository.Open(ktsDbFileName);
        }

        /// <summary>
        /// Verwendet die erste Regel, die zu dem angegebenen bauteil passt.
        /// </summary>
        /// <returns>
        /// The <see cref="ProductId"/>.
        /// </returns>
        public ProductId FindArtikelId(IBauteilMerkmale bauteil)
        {
            // Uses the same single-rule choice as ResolveProductIds, so it throws under the same
            // conditions, and it returns the default value when the rule finds no products.
            return this.Rules.Where(rule => rule.BauteilType.IsInstanceOfType(bauteil)).Single().FindProducts(bauteil)
                .FirstOrDefault();
        }
        #endregion
    }
}
