using System.Collections.Generic;

namespace GALREVAN.Framework.Entities.Metadata;

/// <summary>
/// An entity that stores additional metadata.
/// </summary>
public interface IMetadataContentObjs
{
    /// <summary>
    /// Key/value entries. The user tests show they round-trip through MetadataContent.
    /// </summary>
    List<MetadataValue> MetadataContentObjs { get; set; }
}
