using System;

namespace GALREVAN.Framework.Entities.Interfaces;

/// <summary>
/// An entity that has an application.
/// </summary>
public interface IApplicationEntity
{
    /// <summary>
    /// The same member as BaseEntity.ApplicationId, for entities typed through interfaces.
    /// </summary>
    Guid ApplicationId { get; set; }
}
