namespace Talrovel.Core.EntityModel.Pipework.DrawingValidation
{
    /// <summary>
    /// The options of a drawing validation rule, saved per rule with XML serialisation; a rule is enabled by default.
    /// </summary>
    public class ValidationRuleOption
    {
        public bool IsEnabled { get; set; } = true;
    }
}
