/*
 * Maps bsd_Navigation_Map_Role, which grants a role access to one BsdNavigation entry. Only
 * NavigationId is tied to a navigation property; RoleId and FromSubNavigation are plain ids.
 */
using GALREVAN.Framework.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.DB;

[Table("bsd_Navigation_Map_Role")]
public class BsdNavigationMapRole : BaseTableDefault
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    [ForeignKey("Navigation")]
    public Guid NavigationId { get; set; }

    public Guid RoleId { get; set; }

    public Guid? FromSubNavigation { get; set; }

    public BsdNavigation Navigation { get; set; }
}
