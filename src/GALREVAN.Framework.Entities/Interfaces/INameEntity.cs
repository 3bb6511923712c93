namespace GALREVAN.Framework.Entities.Interfaces;

/// <summary>
/// An entity that has a name.
/// </summary>
public interface INameEntity
{
    /// <summary>
    /// A display name, separate from Code on entities that have both.
    /// </summary>
    string Name { get; set; }
}
