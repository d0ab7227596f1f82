/*
 * Contracts for supplying images in three sizes, either one image per size or several images
 * chosen by key. Each contract pairs a support check with a getter.
 */
using System.Drawing;

namespace FentaZa.Common
{
    public enum ImageSize
    {
        Small,
        Medium,
        Large
    }

    public interface IImageProvider
    {
        bool IsImageSupported(ImageSize size);

        Image GetImage(ImageSize size);
    }

    public interface IMultipleImageProvider
    {
        bool IsImageSupported(object key, ImageSize size);

        Image GetImage(object key, ImageSize size);

        int ImageProviderCount { get; }
    }
}
