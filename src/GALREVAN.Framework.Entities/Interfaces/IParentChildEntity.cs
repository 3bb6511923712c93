using System;

namespace GALREVAN.Framework.Entities.Interfaces;

/// <summary>
/// An entity that has a parent.
/// </summary>
public interface IParentChildEntity
{
    /// <summary>
    /// Null marks a top-level item, as in the root navigation queries.
    /// </summary>
    Guid? ParentId { get; set; }
}
