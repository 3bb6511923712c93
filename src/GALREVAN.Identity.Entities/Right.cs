/*
 * Maps the Rights table, with one row per permission right. Each row has a required Code and Name
 * of up to 128 characters, plus optional group, order, status and navigation id; role grants come
 * through RightsInRole and per-user grants through RightsOfUser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;

namespace GALREVAN.Identity.DB.Entities;

[Table("Rights")]
public class IdmRight : BaseEntity, ICodeEntity, INameEntity, IDescriptionEntity, IOrderEntity
{
    [Key]
    public Guid Id { get; set; }

    [Required]
    [StringLength(128)]
    public string Code { get; set; }

    [Required]
    [StringLength(128)]
    public string Name { get; set; }

    [StringLength(512)]
    public string Description { get; set; }

    [StringLength(64)]
    public string GroupCode { get; set; }

    /// <summary>
    /// Stored as a plain id; no foreign key or navigation property is declared for it here.
    /// </summary>
    public Guid? BsdNavigationId { get; set; }

    public bool? Status { get; set; }

    public int? Order { get; set; }

    public bool IsSystem { get; set; }

    public ICollection<IdmRightMapRole> RightsInRole { get; set; }

    public ICollection<IdmRightMapUser> RightsOfUser { get; set; }
}
