/*
 * Wraps another picker data repository and passes on only the records that fit the Derivat given
 * at construction. A record whose Derivate text is null or empty applies to every Derivat;
 * otherwise the Derivat's upper-cased Id must appear among the ids that
 * Derivat.GetDerivateIdsFromString reads from that text.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Persistence;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common
{
    public class GefiltertesPickerDataRepository : IGefiltertesPickerDataRepository, IPickerDataRepository
    {
        private readonly IPickerDataRepository _pickerDataRepository;
        private readonly Derivat _derivat;

        public GefiltertesPickerDataRepository(IPickerDataRepository pickerDataRepository, Derivat derivat)
        {
            _pickerDataRepository = pickerDataRepository;
            _derivat = derivat;
        }

        public IEnumerable<IPickerRecord> GetAvailableValues(string typeId)
        {
            // The filter is deferred: records are checked only when the result is enumerated, and
            // again on each new enumeration.
            return _pickerDataRepository.GetAvailableValues(typeId).Where(IsValidRecord);
        }

        private bool IsValidRecord(IPickerRecord pickerRecord)
        {
            //if zum filtern nach Derivat
            if (!IsDerivatSupported(_derivat, pickerRecord.Derivate))
            {
                return false;
            }
            return true;
        }

        private static bool IsDerivatSupported(Derivat derivat, string derivateAngabe)
        {
            // Leerer String entspricht keiner Vorgabe
            if (string.IsNullOrEmpty(derivateAngabe))
            {
                return true;
            }

            // Contains compares ordinally, so a match needs the extracted ids in the same
            // upper-case form as this Id.
            var anderivatGebunden = derivat.Id.ToUpper();
            if (Derivat.GetDerivateIdsFromString(derivateAngabe).Contains(anderivatGebunden))
            {
                return true;
            }

            return false;
        }
    }
}
