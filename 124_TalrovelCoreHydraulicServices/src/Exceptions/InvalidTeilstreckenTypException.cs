/*
 * Section error for a fixed section type that conflicts with the type taken from the drawing; its
 * feature is always DeaktiviereFestgelegterTeilstreckenTyp.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Services;
using System;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class InvalidTeilstreckenTypException : InvalidTeilstreckenMerkmalException
    {
        public InvalidTeilstreckenTypException(Teilstrecke teilstrecke) :
            this(new[] { teilstrecke })
        {
        }

        /// <summary>
        /// The message reads both type descriptions from the first section only, so the array must
        /// not be empty (First throws otherwise), and further sections share that text.
        /// </summary>
        public InvalidTeilstreckenTypException(Teilstrecke[] teilstrecken) :
            base(InvalidTeilstreckenMerkmal.DeaktiviereFestgelegterTeilstreckenTyp,
                teilstrecken,
                DitaTextFactory.UnzulaessigeTeilstreckenTypFestlegung(
                    teilstrecken.First().Merkmale.TeilstreckenTypAusZeichnung.Value.GetDescription(),
                    teilstrecken.First().Merkmale.FestgelegterTeilstreckenTyp.Value.GetDescription())
            )
        {
        }
    }
}
