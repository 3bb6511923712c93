/*
 * Maps the idm_Api table, with one row per API endpoint described by ApiUrl and HttpMethod. Each
 * row also has a name, description, group, status and an AllowAllUser flag, and the roles granted
 * the endpoint are reached through IdmApiMapRole.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace GALREVAN.Identity.DB.Entities;

[Table("idm_Api")]
public class IdmApi : BaseTableDefault, INameEntity, IDescriptionEntity
{
    /// <summary>
    /// Starting the role links as an empty set lets callers add IdmApiMapRole rows to a new
    /// instance without a null check.
    /// </summary>
    public IdmApi()
    {
        IdmApiMapRole = new HashSet<IdmApiMapRole>();
    }

    [Key]
    public Guid Id { get; set; }

    [Required]
    [StringLength(512)]
    public string Name { get; set; }

    [Required]
    [StringLength(512)]
    public string ApiUrl { get; set; }

    [Required]
    [StringLength(20)]
    public string HttpMethod { get; set; }

    public bool AllowAllUser { get; set; }

    public bool Status { get; set; }

    [StringLength(1024)]
    public string Description { get; set; }

    [StringLength(100)]
    public string GroupApi { get; set; }
    public ICollection<IdmApiMapRole> IdmApiMapRole { get; set; }
}
