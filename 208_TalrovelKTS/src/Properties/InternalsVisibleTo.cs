using System.Runtime.CompilerServices;

// The wizard's services (KtsSingletonServices) build the calculation with the validation rules.
[assembly: InternalsVisibleTo("Talrovel.KTS.UI")]
