namespace GALREVAN.Framework.Entities.Interfaces;

/// <summary>
/// An entity that has an order.
/// </summary>
public interface IOrderEntity
{
    /// <summary>
    /// Nullable, so an entity can leave its position unset.
    /// </summary>
    int? Order { get; set; }
}
