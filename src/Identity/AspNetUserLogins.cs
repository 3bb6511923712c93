/*
 * Maps AspNetUserLogins, with one external login per row: a required provider name, provider key
 * and display name, each up to 128 characters, tied to UserId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.Entities;

[Table("AspNetUserLogins")]
public class AspNetUserLogin
{
    [Required]
    public Guid UserId { get; set; }

    [Required]
    [StringLength(128)]
    public string LoginProvider { get; set; }

    [Required]
    [StringLength(128)]
    public string ProviderKey { get; set; }
    [Required]
    [StringLength(128)]
    public string ProviderDisplayName { get; set; }
}
