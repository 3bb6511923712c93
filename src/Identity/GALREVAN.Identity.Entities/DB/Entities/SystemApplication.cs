/*
 * An entity mapped by its attributes to the "Application" table, with a key, code, name,
 * description, image URL, metadata, an IsDeleted flag, an optional ParentId and three nullable
 * integer columns. Data annotations set the key, the required fields and the maximum string
 * lengths.
 */
namespace GALREVAN.Identity.DB.Entities;

using System;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

[Table("Application")]
public class SystemApplication : BaseEntity, IImageEntity, ICodeEntity, INameEntity, IDescriptionEntity, IParentChildEntity {
    [Key]
    public Guid Id { get; set; }

    [Required, StringLength(64)]
    public string Code { get; set; }

    [Required, StringLength(128)]
    public string Name { get; set; }

    [StringLength(1024)]
    public string Description { get; set; }

    /// <summary>
    /// Unlike the other strings, Demo has no StringLength, so the annotations set no length limit
    /// for it.
    /// </summary>
    public string Demo { get; set; }

    /// <summary>
    /// Nullable, so a record may have no parent.
    /// </summary>
    public Guid? ParentId { get; set; }

    [StringLength(256)]
    public string ImageUrl { get; set; }

    public string Metadata { get; set; }

    public bool IsDeleted { get; set; }

    /// <summary>
    /// Nullable, so a row may leave c_left, c_right and c_level unset.
    /// </summary>
    public virtual int? c_left { get; set; }

    public virtual int? c_right { get; set; }

    public virtual int? c_level { get; set; }
}
