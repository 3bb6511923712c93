namespace GALREVAN.Framework.Entities.Interfaces;

/// <summary>
/// An entity that has a description.
/// </summary>
public interface IDescriptionEntity
{
    /// <summary>
    /// A free-text description that entities can share through this interface.
    /// </summary>
    string Description { get; set; }
}
