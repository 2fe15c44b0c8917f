using System;
using System.IO;
using Moq;
using Talrovel.Api.Upw;
using Talrovel.Common.Installation;
using Talrovel.Core.Calculation.Document.Persistence;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.Model;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Products;
using Talrovel.Studio.Engine.DocumentModel.Exceptions;
using Xunit;

namespace CalculationDocument.Tests
{
    /// <summary>
    /// The document's archive (112's <see cref="Archive"/>): each trade's network, inputs, options, material and
    /// result under the trade's prefix, and the project data store, packed into one file and opened again. The
    /// trade's result is written with the program's persistence map (Persistence/ErgebnisModel.pinkmap beside the
    /// program). The UPW converter is not in the build: the trade here takes the drawn network as converted.
    /// </summary>
    public class ArchiveTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "calcdoc-archive-" + Guid.NewGuid().ToString("N"));

        private sealed class Trinkwasser : DpniPotableWater, IUpwPipeworkConverter
        {
            public Trinkwasser(DpniProductData productData)
                : base(productData, productData.ProductDataPath, LicenseMode.Free, AppDomain.CurrentDomain.BaseDirectory) { }

            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument) => new PipeNetworkBase();
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }
        }

        public ArchiveTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private Trinkwasser Gewerk()
        {
            return new Trinkwasser(new DpniProductData(_folder, Derivat.DE_N, new Mock<IMaterialRepository> { DefaultValue = DefaultValue.Mock }.Object, null,
                new Mock<IUnfilteredProductData> { DefaultValue = DefaultValue.Mock }.Object, _folder, null));
        }

        private string SaveDocument(Trinkwasser trinkwasser, DpniProjectDataStore store)
        {
            var file = Path.Combine(_folder, "Haus.dwg.dencalc");
            new Archive().Save(new IDpni[] { trinkwasser }, file, store);
            return file;
        }

        [Fact]
        public void SavedDocument_OpensWithTheTradesNetworkInputsMaterialAndProjectData()
        {
            var trinkwasser = Gewerk();
            trinkwasser.SetNetwork(new UpwDocument(new[] { new UpwComponent("1A", "TW_Rohr", UpwMedium.PWC, Array.Empty<UpwConnection>(), new byte[] { 7 }) }));
            trinkwasser.SetComponentData("1A", new byte[] { 1, 2, 3 });
            trinkwasser.SetMaterialConfiguration(new MaterialConfiguration(Derivat.DE_K, "telviro"));
            var store = new DpniProjectDataStore();
            store.SetItem(new DocumentData { ManufacturerId = "telviro" });
            var file = SaveDocument(trinkwasser, store);

            var geöffnet = Gewerk();
            var geöffneterStore = new DpniProjectDataStore();
            new Archive().Load(new IDpni[] { geöffnet }, file, geöffneterStore);

            Assert.Equal("1A", Assert.Single(geöffnet.Network.Components).Id);
            Assert.Equal(new byte[] { 1, 2, 3 }, geöffnet.GetComponentData("1A"));
            Assert.Equal("DE-K-telviro", geöffnet.GetMaterialConfiguration().Id);
            Assert.Equal("telviro", geöffneterStore.GetItem<DocumentData>().ManufacturerId);
            Assert.Equal(file, geöffnet.DocumentFileName);
        }

        /// <summary>
        /// A document whose material's derivat the program does not offer: the user is asked to reset it, and the
        /// default answer (No) aborts the opening.
        /// </summary>
        [Fact]
        public void DocumentWithADerivatNotOffered_IsNotOpened_WhenTheResetIsDeclined()
        {
            var trinkwasser = Gewerk();
            trinkwasser.SetNetwork(new UpwDocument(Array.Empty<UpwComponent>()));
            trinkwasser.SetMaterialConfiguration(new MaterialConfiguration(Derivat.DE_K, "telviro"));
            var file = SaveDocument(trinkwasser, new DpniProjectDataStore());

            var archive = new Archive(new[] { new MaterialConfiguration(Derivat.DE_N, "telviro") });

            Assert.Throws<AbortDocumentOpenException>(() => archive.Load(new IDpni[] { Gewerk() }, file, new DpniProjectDataStore()));
        }
    }
}
