namespace GALREVAN.Framework.Entities.Interfaces;

/// <summary>
/// An entity that has an active flag.
/// </summary>
public interface IIsActiveEntity
{
    /// <summary>
    /// A flag marking whether the entity is active.
    /// </summary>
    bool IsActive { get; set; }
}
