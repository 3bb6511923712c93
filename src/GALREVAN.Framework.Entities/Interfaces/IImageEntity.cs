namespace GALREVAN.Framework.Entities.Interfaces;

/// <summary>
/// An entity that has an image.
/// </summary>
public interface IImageEntity
{
    /// <summary>
    /// Holds the image's URL string, not the image data.
    /// </summary>
    string ImageUrl { get; set; }
}
