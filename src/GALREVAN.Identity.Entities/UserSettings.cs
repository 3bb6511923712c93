using GALREVAN.Framework.Entities;

namespace GALREVAN.Identity.DB.Entities;

/// <summary>
/// Not a table. It is stored as JSON in IdmUser.SettingsJson, so renaming a property stops older
/// saved values from being read.
/// </summary>
public class Settings
{
    /// <summary>
    /// Gets or sets the language.
    /// </summary>
    /// <value>
    /// The language.
    /// </value>
    public virtual string Language { get; set; }

    /// <summary>
    /// Gets or sets the sidebar color.
    /// </summary>
    /// <value>
    /// The value.
    /// </value>
    public virtual string SidebarColor { get; set; }

    /// <summary>
    /// Gets or sets the sidebar background.
    /// </summary>
    /// <value>
    ///  The value.
    /// </value>
    public virtual string SidebarBackground { get; set; }
}
