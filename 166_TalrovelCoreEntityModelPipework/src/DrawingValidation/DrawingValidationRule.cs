using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.EntityModel.Pipework.DrawingValidation
{
    /// <summary>
    /// Base of the drawing validation rules: a rule checks the entities of one trade and adds what it finds to
    /// <see cref="MessageLogger"/>. It runs only when its <see cref="Options"/> are enabled and, if it names trades,
    /// for one of them.
    /// </summary>
    public abstract class DrawingValidationRule
    {
        protected DrawingValidationRule()
        {
            RestoreToDefaultOptions();
        }

        protected DrawingValidationRule(string name, string description, IMessageCollection messageLogger, params GewerkId[] gewerkIds)
            : this()
        {
            Name = name;
            Description = description;
            MessageLogger = messageLogger;
            GewerkIds = gewerkIds;
        }

        public string Name { get; }

        public string Description { get; }

        /// <summary>
        /// The trades the rule checks; none means every trade.
        /// </summary>
        public IEnumerable<GewerkId> GewerkIds { get; } = Enumerable.Empty<GewerkId>();

        public IMessageCollection MessageLogger { get; set; }

        /// <summary>
        /// Where the rule's options are kept between sessions; without it the defaults stay.
        /// </summary>
        public IUserDataRepository UserDataRepository { get; set; }

        public ValidationRuleOption Options { get; set; }

        public virtual void LoadOptions()
        {
            if (UserDataRepository != null)
                Options = UserDataRepository.LoadObjectUsingXmlSerialization<ValidationRuleOption>(GetType().Name);
        }

        public virtual void RestoreToDefaultOptions()
        {
            Options = new ValidationRuleOption();
        }

        public abstract void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities, GewerkId zuPrüfendesGewerk);
    }
}
