using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Data;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Partslist.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Products;

namespace Talrovel.Core.Partslist.Generator.Trinkwasser
{
    public class TrinkwasserGewerkStücklistenGenerator : GewerkStücklistenGenerator
    {
        /// <inheritdoc />
        public override string ToString()
        {
            return @"TrinkwasserGewerkStücklistenGenerator";
        }

        /// <inheritdoc />
        public TrinkwasserGewerkStücklistenGenerator(Func<IRohrfolgeProvider> rohrfolgeProviderFunc, IUnfilteredProductData productData, Func<IDefaultValueProvider> defaultValueProviderFactory, Func<bool> materialauszugMitÜbermessenenLängenFunc) : base(rohrfolgeProviderFunc, productData, defaultValueProviderFactory, materialauszugMitÜbermessenenLängenFunc)
        {
        }

        private const string RingIdPropertyName = @"Ring.Id";

        private const string InlinerIdPropertyName = @"Inliner.Id";

        private IDictionary<Teilstrecke, Ringleitung> _ringleitungsTeilstrecken;

        /// <inheritdoc />
        protected override void PrepareErzeugeStückliste(IAuslegungsErgebnis ergebnis)
        {
            _ringleitungsTeilstrecken = CreateRingleitungsTeilstreckenDictionary(ergebnis);
        }

        private Dictionary<Teilstrecke, Ringleitung> CreateRingleitungsTeilstreckenDictionary(IAuslegungsErgebnis ergebnis)
        {
            var trinkwasserErgebnis = (ITrinkwasserAuslegungsErgebnis)ergebnis;

            var dictionary = new Dictionary<Teilstrecke, Ringleitung>();
            foreach (var ringleitung in trinkwasserErgebnis.Ringleitungen)
            {
                foreach (var teilstrecke in ringleitung.AlleTeilstrecken)
                {
                    dictionary.Add(teilstrecke, ringleitung);
                }
            }

            return dictionary;
        }

        /// <inheritdoc />
        protected override void OnAddingBereitsRegistriertesBauteilStück(Teilstrecke teilstrecke, IMaterialListenBauteil bauteil, Stück bauteilStück)
        {
            if (_ringleitungsTeilstrecken.TryGetValue(teilstrecke, out var ringleitung))
            {
                string ringleitungsIdVomVorherigenBauteil = bauteilStück.TryGetProperty(RingIdPropertyName);
                if (ringleitungsIdVomVorherigenBauteil is null)
                {
                    bauteilStück.SetProperty(RingIdPropertyName, ringleitung.RingleitungsId);
                }
                else if (ringleitungsIdVomVorherigenBauteil != ringleitung.RingleitungsId)
                {
                    throw new InvalidOperationException(string.Format("Interner Fehler beim Erstellen der Stückliste. Bauteil {0}: Ringleitungs-Id nicht eindeutig.", bauteilStück));
                }
            }

            ErgänzeDynamicPropertiesFürBereitsRegistriertesBauteilStück(bauteil, teilstrecke, bauteilStück);
        }

        private void ErgänzeDynamicPropertiesFürBereitsRegistriertesBauteilStück(IMaterialListenBauteil bauteil, Teilstrecke teilstrecke, Stück bauteilStück)
        {
            if (bauteil is InlinerKopfBauteil || bauteil is InlinerFußBauteil)
            {
                if (teilstrecke.Medium == Medium.Warmwasser || teilstrecke.Medium == Medium.Zirkulation)
                {
                    // Ergänze 'Inliner.Id' für WW- oder WZ-Leitung innerhaltb eines WW-Kreislaufs, der einen Inliner enthält;
                    //  falls dies nicht der Fall ist wird die Id nicht erzeugt.
                    // Achtung: Bei WW- oder WZ-Leitungen besteht Ungewissheit wann die Inliner-ID hinzuzufügen ist: die Teilstrecke muss noch nichtmal in den Stücklisten-Kontext hinzugefügt werden, wenn sie ein bereits registriertes Stück hat. Dann ist OnAddingTeilstrecke noch nicht aufgerufen; es ist also auch das erste Getroffene Bauteil.
                    // Achtugn: Es ist möglich, dass auf einer Teilstrecke kein Inliner liegt, jedoch andere Bauteile aus einem anderen Kreislauf mit Liner vorhanden sind.
                    string inlinerVomVorherigenBauteil = bauteilStück.TryGetProperty(InlinerIdPropertyName);
                    if (inlinerVomVorherigenBauteil is null)
                    {
                        bauteilStück.SetProperty(InlinerIdPropertyName, teilstrecke.TeilstreckenId);
                    }
                    else if (inlinerVomVorherigenBauteil != teilstrecke.TeilstreckenId)
                    {
                        throw new InvalidOperationException(string.Format("Interner Fehler beim Erstellen der Stückliste. Bauteil {0}: Inliner-Id nicht eindeutig.", bauteilStück));
                    }
                }
            }
        }

        /// <inheritdoc />
        protected override Dictionary<string, string> CreateDynamicTeilstreckenProperties(Teilstrecke teilstrecke)
        {
            var dynamicProperties = base.CreateDynamicTeilstreckenProperties(teilstrecke);

            if (_ringleitungsTeilstrecken.TryGetValue(teilstrecke, out var ringleitung))
            {
                dynamicProperties.Add(RingIdPropertyName, ringleitung.RingleitungsId);
            }

            var verbraucher = teilstrecke.Bauteile.OfType<IVerbraucher>().SingleOrDefault();

            if (verbraucher is object)
            {
                dynamicProperties.Add("Verbraucher.Id", verbraucher.ObjectId);
            }

            return dynamicProperties;
        }

        /// <inheritdoc />
        protected override void OnAddDynamicPropertiesFürBauteil(IMaterialListenBauteil bauteil, Teilstrecke teilstrecke, Dictionary<string, string> dynamicProperties)
        {
            // Ergänze 'Inliner.Id' für WW- oder WZ-Leitung innerhaltb eines WW-Kreislaufs, der einen Inliner enthält;
            //  falls dies nicht der Fall ist wird die Id nicht erzeugt.
            // Achtung: Bei WW- oder WZ-Leitungen besteht Ungewissheit wann die Inliner-ID hinzuzufügen ist: die Teilstrecke muss noch nichtmal in den Stücklisten-Kontext hinzugefügt werden, wenn sie ein bereits registriertes Stück hat. Dann ist OnAddingTeilstrecke noch nicht aufgerufen; es ist alos auch das erste Getroffene Bauteil.
            if (bauteil is InlinerKopfBauteil || bauteil is InlinerFußBauteil)
            {
                if (teilstrecke.Medium == Medium.Warmwasser || teilstrecke.Medium == Medium.Zirkulation)
                {
                    string inliner = teilstrecke.TeilstreckenId;
                    dynamicProperties.Add(InlinerIdPropertyName, inliner);
                }
            }
        }
    }
}
