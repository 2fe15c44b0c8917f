/*
 * Returns the file reference type infos for one culture, passed as a CultureInfo.
 */
using System.Globalization;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Contract.Repositories
{
	public interface IFileReferenceTypeInfoRepository
    {
        FileReferenceTypeInfo[] GetFiletFileReferenceTypeInfos(CultureInfo cultureInfo);
    }
}
