/*
 * Disk form of an adapter combination. Each adapter is reduced to its product link and turn flag,
 * and the exception is reduced to its message; cost and the two result flags are kept. The
 * parameterless constructor lets a serializer create the object.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Linq;

namespace Talrovel.Core.Produktdaten.Services.Caching
{
    public class SerializableAdapterKombination
    {
        public SerializableGerichteterAdapter[] Adapters { get; set; }

        public string ExceptionMessage { get; set; }
        public double Kosten { get; set; }
        public bool HatNennweitenVerjüngung { get; set; }
        public bool OptimaleKombinationGefunden { get; set; }

        public SerializableAdapterKombination()
        {
        }

        /// <summary>
        /// A null adapter list is stored as an empty array. Only the exception message survives,
        /// and AdapterCache rebuilds it as InvalidProductDataException whatever its original type.
        /// </summary>
        public SerializableAdapterKombination(AdapterKombination kombination)
        {
            ExceptionMessage = kombination.Exception?.Message;
            Kosten = kombination.Kosten;
            HatNennweitenVerjüngung = kombination.HatNennweitenVerjüngung;
            OptimaleKombinationGefunden = kombination.OptimaleKombinationGefunden;

            Adapters = kombination.Adapters?.Select(a => new SerializableGerichteterAdapter
            {
                Link = ((IAdapter)a.Adapter).DatanormLink,
                IstGedreht = a.IstGedreht
            }).ToArray() ?? Array.Empty<SerializableGerichteterAdapter>();
        }
    }

    public class SerializableGerichteterAdapter
    {
        public DatanormLink Link { get; set; }
        public bool IstGedreht { get; set; }
    }
}
