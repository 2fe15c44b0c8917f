using System.Runtime.CompilerServices;

// The terms-of-use wizard (134) shows the licence acceptance pages (internal view models).
[assembly: InternalsVisibleTo("Talrovel.Core.TermsOfUseWizard")]
