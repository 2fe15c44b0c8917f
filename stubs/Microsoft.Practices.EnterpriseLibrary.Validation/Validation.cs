// Stand-in for the Enterprise Library Validation Application Block (Microsoft.Practices.EnterpriseLibrary.Validation):
// a validator built from the validator attributes on a type's public properties, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public class ValidationResult
    {
        public ValidationResult(string message, object target, string key, string tag, Validator validator)
        {
            Message = message; Target = target; Key = key; Tag = tag; Validator = validator;
        }
        public string Message { get; }
        public object Target { get; }
        public string Key { get; }
        public string Tag { get; }
        public Validator Validator { get; }
    }

    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> _results = new List<ValidationResult>();
        public bool IsValid => _results.Count == 0;
        public int Count => _results.Count;
        public void AddResult(ValidationResult result) => _results.Add(result);
        public IEnumerator<ValidationResult> GetEnumerator() => _results.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class Validator
    {
        public ValidationResults Validate(object target)
        {
            var results = new ValidationResults();
            DoValidate(target, target, null, results);
            return results;
        }
        public abstract void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults);
    }

    /// <summary>Validates the value of each public property with the validators its attributes name.</summary>
    internal class AttributesValidator : Validator
    {
        private readonly (PropertyInfo Property, Validator Validator)[] _validators;
        public AttributesValidator(Type type, string ruleset)
        {
            // Only public, non-indexed instance properties are read here. The library also
            // validates attributed public fields and parameterless methods, though the attribute
            // usage below allows fields.
            _validators = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0)
                .SelectMany(p => p.GetCustomAttributes<ValidatorAttribute>(true)
                    .Where(a => (a.Ruleset ?? string.Empty) == (ruleset ?? string.Empty))
                    .Select(a => (p, a.CreateValidator(p.PropertyType))))
                .ToArray();
        }
        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            foreach (var (property, validator) in _validators)
                validator.DoValidate(property.GetValue(objectToValidate), objectToValidate, property.Name, validationResults);
        }
    }

    public static class ValidationFactory
    {
        public static Validator CreateValidatorFromAttributes(Type targetType, string ruleset) => new AttributesValidator(targetType, ruleset);
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public abstract class ValidatorAttribute : Attribute
    {
        public string Ruleset { get; set; }
        public string MessageTemplate { get; set; }
        public string Tag { get; set; }
        protected internal abstract Validator CreateValidator(Type targetType);
    }
}
