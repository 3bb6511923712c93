namespace GALREVAN.Framework.Entities.Metadata;

/// <summary>
/// One entry of an entity's metadata.
/// </summary>
public class MetadataValue
{
    /// <summary>
    /// Gets or sets the key.
    /// </summary>
    public virtual string Key { get; set; }

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    public virtual string Value { get; set; }
}
