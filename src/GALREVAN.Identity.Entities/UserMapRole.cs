/*
 * Join row placing one IdmUser in one IdmRole inside an application, with UserId, ApplicationId
 * and RoleId as columns 1 to 3 and a database-generated Id.
 */
using GALREVAN.Framework.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.DB.Entities;

[Table("User_Map_Role")]
public class IdmUserMapRole : BaseEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public long Id { get; set; }

    [ForeignKey("User")]
    [Column(Order = 1)]
    public Guid UserId { get; set; }

    /// <summary>
    /// Overrides the base ApplicationId to attach the foreign key and column order.
    /// </summary>
    [ForeignKey("Application")]
    [Column(Order = 2)]
    public override Guid ApplicationId { get; set; }

    [ForeignKey("Role")]
    [Column(Order = 3)]
    public Guid RoleId { get; set; }

    public virtual IdmRole Role { get; set; }
    public virtual IdmUser User { get; set; }
}
