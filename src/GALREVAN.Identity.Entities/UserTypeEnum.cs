namespace GALREVAN.Identity.Entities.Enums;

/// <summary>
/// The user type enum.
/// </summary>
public enum UserTypeEnum
{
    /// <summary>
    /// The user.
    /// </summary>
    User = 0,

    /// <summary>
    /// Staff.
    /// </summary>
    Staff = 1,

    /// <summary>
    /// The portal user.
    /// </summary>
    PortalUser = 15,

    /// <summary>
    /// The external user.
    /// </summary>
    ExternalUser = 27,
}
