/*
 * Maps the Roles table: a role with a required Name and Code and flags for system, auto-assigned
 * and deleted state. Its place in the role tree is held twice, as ParentId and as nested-set
 * bounds, and its users and rights come through IdmUserMapRole and IdmRightMapRole.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.DB.Entities;

[Table("Roles")]
public class IdmRole : BaseEntity, ICodeEntity, INameEntity, IOrderEntity, IDescriptionEntity, IParentChildEntity, IImageEntity
{
    [Key]
    public Guid Id { get; set; }

    [Required]
    [StringLength(128)]
    public string Name { get; set; }

    [Required]
    [StringLength(64)]
    public string Code { get; set; }

    [StringLength(1024)]
    public string Description { get; set; }

    public bool IsSystem { get; set; }

    public bool AutoAssignment { get; set; }

    [StringLength(256)]
    public string ImageUrl { get; set; }

    public Guid? ParentId { get; set; }

    public int? Order { get; set; }

    public virtual bool IsDeleted { get; set; }

    #region For Nested Sets
    /// <summary>
    /// A role lies under another when its c_left and c_right fall strictly inside the other's: a
    /// root at 1..6 has children at 2..3 and 4..5. Nothing here keeps these values in step with
    /// ParentId, so code that moves a role must renumber them.
    /// </summary>
    public virtual int? c_left { get; set; }
    public virtual int? c_right { get; set; }
    public virtual int? c_level { get; set; }
    #endregion

    public ICollection<IdmUserMapRole> IdmUserMapRole { get; set; }

    public ICollection<IdmRightMapRole> IdmRightMapRole { get; set; }
}
