// Stand-in for the Enterprise Library Validation Application Block (Microsoft.Practices.EnterpriseLibrary.Validation):
// the range validator attribute, written from its callers (166 TeilstreckenInfo).
using System;
using System.Globalization;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public enum RangeBoundaryType
    {
        Ignore,
        Inclusive,
        Exclusive
    }

    /// <summary>
    /// Checks that a comparable value lies within the bounds. The message template gets the value ({0}), the key ({1}),
    /// the tag ({2}), the lower bound and its type ({3}, {4}) and the upper bound and its type ({5}, {6}).
    /// </summary>
    public class RangeValidator : Validator
    {
        private readonly IComparable _lowerBound;
        private readonly RangeBoundaryType _lowerBoundType;
        private readonly IComparable _upperBound;
        private readonly RangeBoundaryType _upperBoundType;
        private readonly string _messageTemplate;
        private readonly string _tag;

        public RangeValidator(IComparable lowerBound, RangeBoundaryType lowerBoundType, IComparable upperBound,
            RangeBoundaryType upperBoundType, string messageTemplate, string tag)
        {
            _lowerBound = lowerBound;
            _lowerBoundType = lowerBoundType;
            _upperBound = upperBound;
            _upperBoundType = upperBoundType;
            _messageTemplate = messageTemplate ?? "The value must fall within the range \"{3}\" ({4}) - \"{5}\" ({6}).";
            _tag = tag;
        }

        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (IsInRange(objectToValidate as IComparable))
                return;
            var message = string.Format(CultureInfo.CurrentCulture, _messageTemplate, objectToValidate, key, _tag,
                _lowerBound, _lowerBoundType, _upperBound, _upperBoundType);
            validationResults.AddResult(new ValidationResult(message, currentTarget, key, _tag, this));
        }

        private bool IsInRange(IComparable value)
        {
            if (value == null)
                return false;
            var lower = _lowerBoundType == RangeBoundaryType.Ignore ? 1 : value.CompareTo(Convert.ChangeType(_lowerBound, value.GetType(), CultureInfo.InvariantCulture));
            var upper = _upperBoundType == RangeBoundaryType.Ignore ? -1 : value.CompareTo(Convert.ChangeType(_upperBound, value.GetType(), CultureInfo.InvariantCulture));
            return (lower > 0 || lower == 0 && _lowerBoundType == RangeBoundaryType.Inclusive)
                && (upper < 0 || upper == 0 && _upperBoundType == RangeBoundaryType.Inclusive);
        }
    }

    public class RangeValidatorAttribute : ValidatorAttribute
    {
        private readonly IComparable _lowerBound;
        private readonly RangeBoundaryType _lowerBoundType;
        private readonly IComparable _upperBound;
        private readonly RangeBoundaryType _upperBoundType;

        /// <summary>
        /// Only int bounds are taken here. The library's attribute also has overloads for other
        /// bound types, such as double, DateTime and string.
        /// </summary>
        public RangeValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
            _lowerBound = lowerBound;
            _lowerBoundType = lowerBoundType;
            _upperBound = upperBound;
            _upperBoundType = upperBoundType;
        }

        protected internal override Validator CreateValidator(Type targetType)
            => new RangeValidator(_lowerBound, _lowerBoundType, _upperBound, _upperBoundType, MessageTemplate, Tag);
    }
}
