/*
 * Three units PaProM, HPaProM and PsiProFt, with implicit values 0 to 2.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
	public enum RWertEinheit
	{
		PaProM,
		HPaProM,
		PsiProFt,
	}
}
