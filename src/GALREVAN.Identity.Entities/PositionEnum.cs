namespace GALREVAN.Identity.Entities.Enums;

/// <summary>
/// PositionEnum.
/// </summary>
public enum PositionEnum
{
    /// <summary>
    /// Values are stored as ints in BsdNavigation.Position, so renumbering changes the meaning of
    /// rows already saved. Declaration order does not follow numeric order.
    /// </summary>
    Default = 0,
    /// <summary>
    /// 0 + 9 = 9
    /// </summary>
    Apps = 9,

    Settings = 5,

    Info = 15,
    Category = 27,
    /// <summary>
    /// 37 + 4 = 41
    /// </summary>
    FAQs = 41,
    /// <summary>
    /// 41 + 10 = 51
    /// </summary>
    SmartContact = 51,
    /// <summary>
    /// 51 + 6 = 57
    /// </summary>
    SmartECM = 57,
    /// <summary>
    /// 57 + 8 = 65
    /// </summary>
    SmartAdmin = 65,
    /// <summary>
    /// 65 + 10 = 75
    /// </summary>
    SmartWork = 75,
    /// <summary>
    /// 75 + 10 = 85
    /// </summary>
    SmartFile = 85,
    /// <summary>
    /// 85 + 10 = 95
    /// </summary>
    SmartAdvancePayment = 95,
}
