/*
 * Identifies which kind of branch or bend fitting a Blatt 29 product is from the resistance codes
 * of its connections. A static table lists, for each fitting type, the codes its connections
 * carry. GetVerzweigungsBauteilTyp compares the input connections' codes against each entry and
 * returns the first matching type, or NotSupported.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29
{
    using System.Collections.Generic;
    using System.Linq;
    using RohreFormstücke;
    using VDI3805.Blatt29.Records;
    using Vdi3805Provider.Extensions;

    public class VerzweigungsBauteilEinzelwiderstandsKurzzeichenMapping
    {
        /// <summary>
        /// Each array gives the resistance codes expected on the fitting's connections, with one
        /// entry per connection. Its length is what GetVerzweigungsBauteilTyp compares with the
        /// number of connections.
        /// </summary>
        public static readonly Dictionary<VerzweigungsBauteilTyp, EinzelwiderstandsKurzzeichen[]>
            VerzweigungsBauteilRichtungsKombinationen = new Dictionary<VerzweigungsBauteilTyp, EinzelwiderstandsKurzzeichen[]>
            {
                {
                    VerzweigungsBauteilTyp.Tstück,
                    new[]
                    {
                        EinzelwiderstandsKurzzeichen.ZsAbzweig_i,
                        EinzelwiderstandsKurzzeichen.ZsAbzweig_d,
                        EinzelwiderstandsKurzzeichen.ZsDurchgang_i,
                        EinzelwiderstandsKurzzeichen.ZsDurchgang_d,
                        EinzelwiderstandsKurzzeichen.ZsZusammen_i,
                        EinzelwiderstandsKurzzeichen.ZsZusammen_d
                    }
                },
                {
                    VerzweigungsBauteilTyp.Winkelstück,
                    new[]
                    {
                        EinzelwiderstandsKurzzeichen.ZsDurchgang_d,
                        EinzelwiderstandsKurzzeichen.ZsDurchgang_d,
                        EinzelwiderstandsKurzzeichen.ZsZusammen_i
                    }
                },
                {
                    VerzweigungsBauteilTyp.Bogen_90,
                    new[]
                    {
                        EinzelwiderstandsKurzzeichen.ZsDurchgang_d,
                        EinzelwiderstandsKurzzeichen.ZsZusammen_i
                    }
                },
                {
                    VerzweigungsBauteilTyp.Bogen_Rückführung,
                    new[]
                    {
                        EinzelwiderstandsKurzzeichen.ZsAbzweig_k,
                        EinzelwiderstandsKurzzeichen.ZsZusammen_l
                    }
                },
                {
                    VerzweigungsBauteilTyp.Bogen,
                    new[]
                    {
                        EinzelwiderstandsKurzzeichen.ZsAbzweig_ai,
                        EinzelwiderstandsKurzzeichen.ZsZusammen_ai
                    }
                },
                {
                    VerzweigungsBauteilTyp.Bogen_Rücklauf,
                    new[]
                    {
                        EinzelwiderstandsKurzzeichen.ZsAbzweig_bi,
                        EinzelwiderstandsKurzzeichen.ZsZusammen_bi
                    }
                }
            };

        /// <summary>
        /// The input is enumerated several times: once for Count per entry and once per code
        /// checked, so a lazy sequence is evaluated repeatedly.
        /// </summary>
        public static VerzweigungsBauteilTyp GetVerzweigungsBauteilTyp( IEnumerable<AbmessungsbezogeneFormstückAnschlussdaten> abmessungsbezogeneFormstückAnschlussdaten )
        {
            // An entry matches when it has exactly as many codes as there are connections and each
            // of its codes appears on at least one connection. For example, two connections coded
            // ZsAbzweig_k and ZsZusammen_l match Bogen_Rückführung, while two ZsAbzweig_k
            // connections fail because ZsZusammen_l is absent.
            var passendeBauteile = VerzweigungsBauteilRichtungsKombinationen.Where( v =>
                    v.Value.Length == abmessungsbezogeneFormstückAnschlussdaten.Count() &&
                    v.Value.All( kz => abmessungsbezogeneFormstückAnschlussdaten.Any( a => a.GetEinzelwiderstandsKurzzeichen() == kz ) ) )
                .ToArray();

            // When several entries match, the first in the dictionary's enumeration order wins.
            if ( passendeBauteile.Any() )
            {
                return passendeBauteile.First().Key;
            }

            // Reached for no match and for an empty input, since no table entry has zero codes.
            return VerzweigungsBauteilTyp.NotSupported;
        }
    }
}
