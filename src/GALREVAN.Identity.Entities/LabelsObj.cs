using System;

namespace GALREVAN.Identity.DB.Entities;

/// <summary>
/// Item of IdmUser.LabelsObjs. Its Id and Name survive the LabelsJson round trip.
/// </summary>
public class LabelsObj
{
    /// <summary>
    /// Gets or sets the Id.
    /// </summary>
    /// <value>
    /// The Id.
    /// </value>
    public virtual Guid Id { get; set; }

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public virtual string Name { get; set; }
}
