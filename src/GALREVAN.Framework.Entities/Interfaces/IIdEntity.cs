using System;

namespace GALREVAN.Framework.Entities.Interfaces;

/// <summary>
/// An entity that has a Guid id.
/// </summary>
public interface IIdEntity
{
    /// <summary>
    /// A Guid key, for entities that expose their id through this interface.
    /// </summary>
    Guid Id { get; set; }
}
