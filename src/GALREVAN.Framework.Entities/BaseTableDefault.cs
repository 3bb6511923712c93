namespace GALREVAN.Framework.Entities;

/// <summary>
/// The base of the tables that have no application.
/// </summary>
public abstract class BaseTableDefault
{
}
