using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;

namespace Talrovel.Core.Partslist.Generator
{
  public abstract class GewerkStücklistenCompletionService : GewerkStücklistenGenerator
  {
    private readonly IMaterialRepository _materialRepository;
    private readonly IBauteilFactory _bauteilFactory;
    private readonly Func<PartslistCompletionDependencies> _partslistCompletionDependenciesFunc;

    public abstract string CompletionTradeId { get; }
    protected abstract bool IsBauteilToComplete(IRohrnetzBauteil bauteil);
    private PartslistCompletionDependencies PartslistCompletionDependencies { get; set; }

    public override string ToString()
    {
      return "GewerkStücklistenCompletionService";
    }

    protected GewerkStücklistenCompletionService(IUnfilteredProductData productData, IMaterialRepository materialRepository, IBauteilFactory bauteilFactory, Func<PartslistCompletionDependencies> partslistCompletionDependenciesFunc, Func<bool> materialauszugMitÜbermessenenLängen)
      : base(null, productData, null, materialauszugMitÜbermessenenLängen)
    {
      this._materialRepository = materialRepository;
      this._bauteilFactory = bauteilFactory;
      this._partslistCompletionDependenciesFunc = partslistCompletionDependenciesFunc;
    }

    protected override void PrepareErzeugeStückliste(IAuslegungsErgebnis ergebnis)
    {
      var partslistCompletionDependencies = this._partslistCompletionDependenciesFunc.Invoke();
      this.PartslistCompletionDependencies = partslistCompletionDependencies;
    }

    protected override void AddStückeFürTeilstrecke(Stückliste stückliste, Teilstrecke teilstrecke, IDictionary<IMaterialListenBauteil, Stück> bereitsRegistrierteBauteile, string gewerkId, string documentFileNameWithoutPath)
    {
      if (!this.PartslistCompletionDependencies.IsCompletionEnabled())
        return;
      Einbauteil[] array = teilstrecke.Einbauteile.Where(e => e.HauptBauteil is IMaterialListenBauteil).ToArray();
      if (array.Length == 0)
        return;
      foreach (var einbauteil in array)
      {
        var bauteil = (IMaterialListenBauteil)einbauteil.HauptBauteil;
        switch (bauteil)
        {
          case IstEingeschränktesMaterialListenBauteil istEingeschränktesMaterialListenBauteil:
            // if the BauteilType does not take part in the material extract or if this specific instance already has a corresponding material - we should not add it here -> skip
            if (!istEingeschränktesMaterialListenBauteil.IstImMaterialAuszugHinzuZufügen)
              continue;
            break;
        }

        // we should not add the same material twice -> skip
        if (bereitsRegistrierteBauteile.ContainsKey(bauteil))
          continue;

        // we should only register the first repesentant of bauteile, they share the same corresponding material
        if (!einbauteil.IstErsterRepräsentantVonHauptBauteil())
          continue;

        var newStück = AddBauteil(stückliste, bauteil, teilstrecke, gewerkId, documentFileNameWithoutPath);

        if (newStück != null)
          bereitsRegistrierteBauteile.Add(bauteil, newStück);
      }
    }

    protected override Stück AddBauteil(Stückliste stückliste, IMaterialListenBauteil bauteil, Teilstrecke teilstrecke, string gewerkId, string documentFileNameWithoutPath)
    {
      // prüfung ob symbol überhaupt implementiert ist
      if (bauteil.HauptBauteil.BauteilSymbolId == null)
        return null;

      // create new instance of the bauteil to check which trade it belongs to -> we only want to process bauteilen which have the correct trade
      if (this._bauteilFactory.TryCreateBauteil(bauteil.HauptBauteil.BauteilSymbolId, string.Empty, string.Empty, null, this.CompletionTradeId) is not RohrnetzBauteil bauteilForTradeCheck)
        return null;

      if (bauteilForTradeCheck is not IBauteilMitFixemProdukt)
        return null;

      if (!this.IsBauteilToComplete(bauteilForTradeCheck))
        return null;

      if (bauteil is IBauteilMitZuDimensionierendemProdukt)
        return null;

      // we only want to add the material if the other trade provides a product that differs from the product of the active trade
      var productFolgeCurrent = this.PartslistCompletionDependencies.ProductDataOtherTrade.ProduktfolgeProvider.TryGetProduktfolge(null, null, bauteil.HauptBauteil.BauteilSymbolId);

      if (productFolgeCurrent?.Produkte?.SingleOrDefault() is not DatanormLink datanormproduktlink)
        return null;

      var productFolgeOtherTrade = this.PartslistCompletionDependencies.ProductDataActiveTrade.ProduktfolgeProvider.TryGetProduktfolge(null, null, bauteil.HauptBauteil.BauteilSymbolId);

      if (productFolgeOtherTrade?.Produkte?.SingleOrDefault() == datanormproduktlink)
        return null;

      var emptyList = new[] { bauteil.ObjectId };

      var material = this._materialRepository.TryGetArticle(datanormproduktlink.ToArticleLink());

      var nameTextForQuotation = material != null ? $"{material.ShortText1} {material.ShortText2}" : "";

      // hier wird das eigentliche Stück hinzugefügt
      return stückliste.Add(Stück.CreateBauteilStück(datanormproduktlink, nameTextForQuotation, bauteil.Menge, documentFileNameWithoutPath, emptyList, null, null, gewerkId, teilstrecke.Merkmale.BauabschnittId, new Dictionary<string, string>()));
    }
  }
}
