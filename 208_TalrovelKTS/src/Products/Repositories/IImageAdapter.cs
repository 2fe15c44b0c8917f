/*
 * Maps a Datanorm product link to an image Uri.
 */
namespace Talrovel.KTS.Products.Repositories
{
    using System;

    using Talrovel.Common.Domaintypes;

    public interface IImageAdapter
    {
        Uri TryCreateImageSource(DatanormLink datanormLink);
    }
}
