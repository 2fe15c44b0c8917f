/*
 * Assembles the fixed set of drinking-water network analysis rules and hands them out as one list.
 * The constructor only stores its collaborators, and every call to GetRules builds fresh rule
 * objects from them. Rules that check the captured sections receive the section and options
 * delegates themselves, so they read the data whenever they invoke them. Rules that check the
 * design result instead receive a result already obtained by invoking that delegate during
 * GetRules. Calling GetRules again picks up a newer design result, while a list built earlier
 * keeps the objects it was created with.
 */
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Common.Data;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Products;
using System.Collections.Generic;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse {

    /// <summary>
    /// Most dependencies are held as factories rather than values, and none is invoked in the
    /// constructor, so the repository can be built before sections, options or a design result
    /// exist.
    /// </summary>
    public class TrinkwasserAnalyseRuleRepository : IAnalyseRuleRepository {
        private readonly Func<IEnumerable<Teilstrecke>> _teilstrecken;
        /// <summary>
        /// Invoked once per design-based rule inside GetRules, twenty times per call; each rule
        /// holds whatever its own invocation returned.
        /// </summary>
        private readonly Func<IAuslegungsErgebnis> _auslegungsErgebnis;
        private readonly Func<IImmutableOptions> _optionsGetter;
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderGetter;
        /// <summary>
        /// Held as a plain instance, not a factory, so the three stagnation and output-time rules
        /// created by one GetRules call share this same service object.
        /// </summary>
        private readonly IAusstoßzeitErmittlungsService _ausstoßzeitErmittlungsService;
        private readonly Func<IGefiltertesPickerDataRepository> _pickerDataRepository;
        private readonly Func<IDefaultValueProvider> _defaultValueProviderFactory;
        private readonly Func<IProductData> _productDataFunc;
        /// <summary>
        /// Also a plain instance, shared by both calculation-flow rules and the flow hygiene rule.
        /// </summary>
        private readonly INormVolumenstromRepository _normVolumenstromRepository;

        /// <summary>
        /// Only stores the arguments, with no null checks; a null design-result delegate fails only
        /// when GetRules invokes it.
        /// </summary>
        public TrinkwasserAnalyseRuleRepository(
            Func<IEnumerable<Teilstrecke>> teilstrecken,
            Func<IAuslegungsErgebnis> auslegungsErgebnis,
            Func<IImmutableOptions> optionsGetter,
            Func<IRohrfolgeProvider> rohrfolgeProviderGetter,
            IAusstoßzeitErmittlungsService ausstoßzeitErmittlungsService,
            Func<IGefiltertesPickerDataRepository> pickerDataRepository,
            Func<IDefaultValueProvider> defaultValueProviderFactory,
            Func<IProductData> productDataFunc,
            INormVolumenstromRepository normVolumenstromRepository) {

            _teilstrecken = teilstrecken;
            _auslegungsErgebnis = auslegungsErgebnis;
            _optionsGetter = optionsGetter;
            _rohrfolgeProviderGetter = rohrfolgeProviderGetter;
            _ausstoßzeitErmittlungsService = ausstoßzeitErmittlungsService;
            _pickerDataRepository = pickerDataRepository;
            _defaultValueProviderFactory = defaultValueProviderFactory;
            _productDataFunc = productDataFunc;
            _normVolumenstromRepository = normVolumenstromRepository;
        }

        /// <summary>
        /// Returns a new list of 35 new rule instances on every call, so rule objects are never
        /// reused between calls.
        /// </summary>
        public IEnumerable<IAnalyseRegel> GetRules() {
            // The first sixteen rules take the section delegate itself; RohrfolgenAnalyseRegel is
            // the only one of them without the options delegate and gets the pipe-sequence
            // provider factory instead. The last twenty take the design result evaluated right
            // here, so an exception from that delegate aborts building the whole list.
            return new List<IAnalyseRegel> {
                new TeilstreckenBauabschnittAnalyseRegel(_teilstrecken, _optionsGetter),
                new PwcBerechnungsdurchflussAnalyseRegel(_teilstrecken, _optionsGetter, _productDataFunc, _normVolumenstromRepository),
                new PwhBerechnungsdurchflussAnalyseRegel(_teilstrecken, _optionsGetter, _productDataFunc, _normVolumenstromRepository),
                new DauerverbraucherAnalyseRegel(_teilstrecken, _optionsGetter),
                new TeilstreckenLängenAnalyseRegel(_teilstrecken, _optionsGetter),
                new FestgelegteNennweitenRegel(_teilstrecken, _optionsGetter),
                new FestgelegterTeilstreckentypAnalyseRegel(_teilstrecken, _optionsGetter),
                new NutzungsartenAnalyseRegel(_teilstrecken, _optionsGetter),
                new NutzungseinheitenAnalyseRegel(_teilstrecken, _optionsGetter),
                new RegelungstechnikAnalyseRegel(_pickerDataRepository, _teilstrecken, _optionsGetter),
                new TeilstreckentypAnalyseRegel(_teilstrecken, _optionsGetter),
                new TeilstreckenUmgebungstemperaturAnalyseRegel(_teilstrecken, _optionsGetter),
                new VerbrühschutzAnalyseRegel(_teilstrecken, _optionsGetter),
                new UnifiedWaterLabelAnalyseRegel(_teilstrecken, _optionsGetter),
                new RohrfolgenAnalyseRegel(_teilstrecken, _rohrfolgeProviderGetter),
                new VorwandsystemAnalyseRegel(_pickerDataRepository, _defaultValueProviderFactory, _teilstrecken, _optionsGetter),
                new TrinkwasserDämmungsGradAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new DimensionierungsGrundAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new DruckstufenAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new FließgeschwindigkeitenAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new NennweitenAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new AusstoßzeitenPwcAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new PwcHygieneAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new SpülrelevanzPwcAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new TemperaturNachStagnationPwcAnalyseRegel(_ausstoßzeitErmittlungsService, _auslegungsErgebnis(), _optionsGetter),
                new TemperaturErhöhungszeitPwcAnalyseRegel(_ausstoßzeitErmittlungsService, _auslegungsErgebnis(), _optionsGetter),
                new AusstoßzeitenPwhAnalyseRegel(_ausstoßzeitErmittlungsService, _auslegungsErgebnis(), _optionsGetter),
                new PwhHygieneAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new KomfortklassenAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new RohrartenAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new TemperaturhaltungHygieneAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new DurchströmungHygieneAnalyseRegel(_normVolumenstromRepository, _auslegungsErgebnis(), _optionsGetter),
                new WasseraustauschHygieneAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new NährstoffangebotHygieneAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new HydrantenVersorgungAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
                new WasserhärtenAnalyseRegel(_auslegungsErgebnis(), _optionsGetter),
            };
        }
    }
}
