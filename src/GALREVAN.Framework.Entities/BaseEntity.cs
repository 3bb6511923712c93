using System;

namespace GALREVAN.Framework.Entities;

/// <summary>
/// The base of the entities that belong to an application.
/// </summary>
public abstract class BaseEntity
{
    /// <summary>
    /// Gets or sets the ApplicationId.
    /// </summary>
    public virtual Guid ApplicationId { get; set; }
}
