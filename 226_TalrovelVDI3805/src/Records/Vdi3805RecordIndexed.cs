/*
 * Adds a nullable Index after Satzart for records that repeat under one parent. The Index is part
 * of RecordKey and the record path. ContentIndex is raised to 3 so CompareContent ignores the
 * index, and changing Index raises PropertyChanged for all properties.
 */
using Talrovel.VDI3805.Attributes;
using System.ComponentModel;

namespace Talrovel.VDI3805.Records
{
    public class Vdi3805RecordIndexed : Vdi3805Record
    {
        private int? _index;

        public Vdi3805RecordIndexed(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
            // This runs after the base constructor has already parsed the line. ContentIndex is
            // read only by CompareContent.
            ContentIndex = 3;
        }

        [Browsable(false)]
        public override string RecordKey => $"{Satzart}:{Index}";

        [Category("Satzdaten")]
        [VdiDisplayName(2, "Index")]
        [Description("1 bis 999")]
        public int? Index
        {
            get => _index;

            set
            {
                if (_index != value)
                {
                    _index = value;

                    OnPropertyChanged(string.Empty);
                }
            }
        }
    }
}
