namespace GALREVAN.Framework.Entities;

/// <summary>
/// The base of the mapping tables, typed by the entity that derives from it.
/// </summary>
/// <typeparam name="T">The entity type.</typeparam>
public abstract class BaseTable<T> : BaseEntity
{
}
