/*
 * Maps IdmUserApplications, linking a user to an application by the required UserId and AppId. It
 * keeps copies of the user name, app code and app name beside the ids, and this class does not
 * refresh them when the source records change.
 */
using GALREVAN.Framework.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.DB.Entities;

[Table("IdmUserApplications")]
public class UserApplication : BaseEntity
{
    [Key]
    public Guid Id { get; set; }

    [Required]
    public Guid UserId { get; set; }

    [StringLength(128)]
    public string UserName { get; set; }

    [Required]
    public Guid AppId { get; set; }

    [StringLength(64)]
    public string AppCode { get; set; }

    [StringLength(128)]
    public string AppName { get; set; }
}
