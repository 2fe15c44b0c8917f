/*
 * Models an automatic throttle valve whose design range comes from extension data matched by
 * article number, and whose curve is produced per adjustment value. The curve generator is chosen
 * once, on first use. If the design range carries function text, that text is compiled at runtime
 * with Roslyn into an ICharacteristic class and loaded from memory. Otherwise the standard
 * VdiCharacteristic is used, told through IsForPwh how high the maximum adjustment is. Open Kv
 * limits fall back to zero and infinity.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.Extensions.Logging.Abstractions;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class DrosselArmaturAutomatischAdapter : DrosselArmaturAdapter, IDrosselArmaturAutomatisch
    {
        /// <summary>
        /// One mapper for all instances, configured once in the static constructor to copy the
        /// extension design range into the domain AuslegungsBereich type.
        /// </summary>
        private static readonly AutoMapper.IMapper Mapper;

        static DrosselArmaturAutomatischAdapter()
        {
            var mappingConfig = new AutoMapper.MapperConfiguration(cfg => cfg.CreateMap<VDIErweiterungen.Model.Blatt17.AuslegungsBereich, AuslegungsBereich>());
            Mapper = mappingConfig.CreateMapper();
        }

        private readonly VDIErweiterungen.Model.Blatt17.Blatt17ErweiterungsDaten _vorlaufDaten;

        private DatenReihe _kennlinie;
        private IAuslegungsBereich _auslegungsBereich;

        public DrosselArmaturAutomatischAdapter(DatanormLink datanormLink, VDI3805.Blatt17.Records.VentilGrunddaten bauteildaten, VDIErweiterungen.Model.Blatt17.Blatt17ErweiterungsDaten vorlaufDaten) : base(datanormLink, bauteildaten, vorlaufDaten)
        {
            _vorlaufDaten = vorlaufDaten;
        }

        /// <summary>
        /// Looked up and mapped on first read. Because the lookup throws when the article has no
        /// design range, every member reading this property can raise MissingDataException.
        /// </summary>
        public virtual IAuslegungsBereich AuslegungsBereich => _auslegungsBereich ?? (_auslegungsBereich = GetAuslegungsBereich(DatanormLink));

        /// <summary>
        /// Curve at the default adjustment, computed once and cached.
        /// </summary>
        public DatenReihe Kennlinie => _kennlinie ?? (_kennlinie = GetSimulationsKennlinie(AuslegungsBereich.DefaultAdjustment));


        public Talrovel.Common.Domaintypes.Hydraulik.KvWert GetMaxKvWert()
        {
            // An unset maximum is reported as positive infinity and an unset minimum as zero, so
            // callers get an open range instead of null.
            return AuslegungsBereich.KvWertMax ?? KvWert.FromM3ProH(double.PositiveInfinity);
        }

        public Talrovel.Common.Domaintypes.Hydraulik.KvWert GetMinKvWert()
        {
            return AuslegungsBereich.KvWertMin ?? KvWert.FromM3ProH(0d);
        }


        /// <summary>
        /// IsForPwh is true only when MaxAdjustment is strictly above this threshold, so 60 gives
        /// true and 50 gives false.
        /// </summary>
        public const double TemperaturPwhCArmatur = 50;

        public DatenReihe GetSimulationsKennlinie(double adjustment)
        {
            // The generator picked on the first call is kept for this instance. Later calls only
            // build a new data series for their adjustment.
            if (_characteristic == null)
            {
                // when compiled: use compiled characteristic, else use standard characteristic
                if (!string.IsNullOrEmpty(AuslegungsBereich.Function)) 
                {
                    CompileCharacteristic();
                }
                else
                {
                    _characteristic = new VdiCharacteristic(this, IsForPwh);
                }
            }
            return _characteristic?.CreateDatenReihe(adjustment);
        }

        public bool IsForPwh => AuslegungsBereich.MaxAdjustment > TemperaturPwhCArmatur;

        private ICharacteristic _characteristic;

        private void CompileCharacteristic()
        {
            // The Function text becomes the body of CreateDatenReihe. It must therefore be
            // statements that return a DatenReihe, and it may read the adjustment parameter.
            // Doubled braces produce literal braces in the interpolated string.
            string codeText =
$@"using System;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17;

public class Characteristic : ICharacteristic 
{{
    public DatenReihe CreateDatenReihe(double adjustment)
    {{
        {AuslegungsBereich.Function}
    }}
}}";

            var code = SyntaxFactory.ParseSyntaxTree(codeText); // Parse code string

            var runtimeFolder = System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory(); // Prepare references for compiling                                                                                                
            var references = new PortableExecutableReference[]
            {
                MetadataReference.CreateFromFile(typeof(object).Assembly.Location), // System.Private.CoreLib.dll
                MetadataReference.CreateFromFile(typeof(System.Console).Assembly.Location), // System.Console.dll
                MetadataReference.CreateFromFile(typeof(ICharacteristic).Assembly.Location), // Talrovel.Common.Physics.dll
                MetadataReference.CreateFromFile(Assembly.GetExecutingAssembly().Location), // Talrovel.Material.TechnicalData.Vdi3805Provider.dll
                MetadataReference.CreateFromFile(Path.Combine(runtimeFolder, "System.Runtime.dll")), // System.Runtime.dll
                MetadataReference.CreateFromFile(Path.Combine(runtimeFolder, "netstandard.dll")) // netstandard.dll
            };

            // Also references the physics assembly lying next to this one, when that file exists.
            var assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var talrovelPhysics = Path.Combine(assemblyFolder, "Talrovel.Common.Physics.dll");
            if (File.Exists(talrovelPhysics))
            {
                references = references.Append(MetadataReference.CreateFromFile(talrovelPhysics)).ToArray();
            }

            // A fresh GUID in the name gives each compiled assembly its own identity, so several
            // adapters can load their characteristics side by side.
            var compilation = CSharpCompilation.Create($"DynamicCharacteristic_{Guid.NewGuid()}",
                new[] { code },
                references,
                new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));

            using (var stream = new MemoryStream())
            {
                var compileResult = compilation.Emit(stream);
                if (!compileResult.Success)
                {
                    // Warnings are left out of the message, and each error appears on its own
                    // line.
                    var errors = string.Join("\n", compileResult.Diagnostics
                        .Where(d => d.Severity == DiagnosticSeverity.Error)
                        .Select(d => d.ToString()));

                    throw new InvalidProductDataException($"Die Kennlinie für '{Beschreibung}' konnte nicht erzeugt werden. Fehler:\n{errors}");
                }

                stream.Seek(0, SeekOrigin.Begin);

                var assembly = Assembly.Load(stream.ToArray());
                // Takes the first exported type that implements ICharacteristic. That type needs a
                // public parameterless constructor for Activator.CreateInstance.
                var type = assembly.GetExportedTypes().FirstOrDefault(t => typeof(ICharacteristic).IsAssignableFrom(t));
                if (type == null)
                {
                    throw new InvalidProductDataException($"Die Kennlinie für '{Beschreibung}' konnte nicht erzeugt werden. Fehler: 'Unbekannter Typ.'");
                }

                _characteristic = (ICharacteristic)Activator.CreateInstance(type);
            }
        }


        private IAuslegungsBereich GetAuslegungsBereich(DatanormLink datanormLink)
        {
            // SingleOrDefault throws if two design ranges share the article number. Finding none
            // raises MissingDataException, naming the product.
            var dbAuslegungsBereich = _vorlaufDaten.AuslegungsBereiche.SingleOrDefault(a => datanormLink.ArtikelId == a.ArtikelNummer);
            if (dbAuslegungsBereich == null)
            {
                throw new MissingDataException(Beschreibung, "AuslegungsBereich");
            }

            return Mapper.Map<AuslegungsBereich>(dbAuslegungsBereich);
        }
    }
}
