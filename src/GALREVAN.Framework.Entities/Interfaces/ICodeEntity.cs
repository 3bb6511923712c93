namespace GALREVAN.Framework.Entities.Interfaces;

/// <summary>
/// An entity that has a code.
/// </summary>
public interface ICodeEntity
{
    /// <summary>
    /// A short key, as in role, right and navigation codes.
    /// </summary>
    string Code { get; set; }
}
