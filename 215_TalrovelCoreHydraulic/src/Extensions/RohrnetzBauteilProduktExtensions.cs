using Talrovel.Common.Domaintypes;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Extensions
{
    public static class RohrnetzBauteilProduktExtensions
    {
        /// <summary>
        /// Reads a product of a component that carries no link of its own (a cold-water cooler,
        /// a thermo station with its pump); catalog errors are reported against the component.
        /// </summary>
        public static TProdukt GetProdukt<TProdukt>(this IRohrnetzBauteil bauteil, ITechnischeDatenRepository technischeDatenRepository, DatanormLink datanormLink) where TProdukt : IProdukt
        {
            try
            {
                return technischeDatenRepository.GetProdukt<TProdukt>(datanormLink);
            }
            catch (ProduktNotFoundException ex)
            {
                throw new InvalidBauteilException(bauteil, DitaText.Create_Deprecated(ex.Message, nameof(ProduktNotFoundException)), null) { CanDeleteBauteil = false };
            }
            catch (InvalidProductDataException ex)
            {
                throw new InvalidBauteilException(bauteil, DitaText.Create_Deprecated(ex.Message, nameof(InvalidProductDataException)), null) { CanDeleteBauteil = false };
            }
        }
    }
}
