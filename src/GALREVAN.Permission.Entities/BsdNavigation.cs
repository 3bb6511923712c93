/*
 * Maps bsd_Navigation, a tree of menu entries held both as a Parent/InverseParent self-reference
 * and as nested-set bounds. The rights an entry needs live in RightCodeObj in memory and are
 * stored through the RightCode string. Its position is the integer Position, viewed as an enum
 * through PositionObj, and role access sits in NavigationRole.
 */
using Newtonsoft.Json;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.Identity.Entities.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.DB;

[Table("bsd_Navigation")]
public class BsdNavigation : BaseEntity, IApplicationEntity, ICodeEntity, INameEntity, IOrderEntity, IParentChildEntity, IIsActiveEntity
{
    /// <summary>
    /// New entries start active and with empty child and role collections, so callers can add to
    /// them at once.
    /// </summary>
    public BsdNavigation()
    {
        NavigationRole = new HashSet<BsdNavigationMapRole>();
        InverseParent = new HashSet<BsdNavigation>();
        IsActive = true;
    }

    [Key]
    public Guid Id { get; set; }

    [ForeignKey("Parent")]
    public Guid? ParentId { get; set; }
    [StringLength(64)]
    public string ParentCode { get; set; }

    [Required]
    [StringLength(64)]
    public string Code { get; set; }

    [Required]
    [StringLength(128)]
    public string Name { get; set; }

    [StringLength(128)]
    public string LanguageCode { get; set; }

    [StringLength(128)]
    public string UrlRewrite { get; set; }

    [StringLength(450)]
    public string IdPath { get; set; }

    [StringLength(900)]
    public string Path { get; set; }
    [StringLength(1024)]
    public string SubUrl { get; set; }
    [StringLength(2000)]
    public string IconClass { get; set; }
    [StringLength(64)]
    public string IconColor { get; set; }
    public bool? Status { get; set; }
    public bool IsActive { get; set; }
    public int? Order { get; set; }
    public bool HasChild { get; set; }
    public Guid? RightId { get; set; }

    [Obsolete("Use RightCodeObj with list string instead.")]
    public string RightCode
    {
        // Writes a JSON array when there are codes, for example ["A","B"], and an empty string
        // when the list is null or empty, so an empty list round-trips to blank.
        get
        {
            if (RightCodeObj is not null && RightCodeObj.Count > 0)
            {
                return JsonConvert.SerializeObject(RightCodeObj);
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            // Reset first, so that a blank value leaves an empty list rather than the previous
            // codes.
            RightCodeObj = new List<string>();
            if (!string.IsNullOrWhiteSpace(value))
            {
                try
                {
                    // A JSON array of strings becomes the list; the literal null leaves
                    // RightCodeObj null.
                    RightCodeObj = JsonConvert.DeserializeObject<List<string>>(value);
                }
                catch (Exception)
                {
                    // Text that is not a JSON string array, such as ADMIN, is kept whole as the
                    // single code.
                    RightCodeObj.Add(value);
                }
            }
        }
    }



    [NotMapped]
    public List<string> RightCodeObj { get; set; }

    /// <summary>
    /// PositionEnum.
    /// </summary>
    [NotMapped]
    public PositionEnum PositionObj
    {
        get
        {
            try
            {
                // Casting an int to an enum does not check the value, so this does not throw, and
                // Position 7 comes back as (PositionEnum)7 rather than Default.
                return (PositionEnum)Position;
            }
            catch (Exception)
            {
                return PositionEnum.Default;
            }
        }
        set
        {
            // Stores the underlying number, so SmartWork becomes 75.
            Position = (int)value;
        }
    }
    /// <summary>
    /// PositionEnum.
    /// </summary>
    public int Position { get; set; }

    #region For Nested Sets
    public virtual int? c_left { get; set; }
    public virtual int? c_right { get; set; }
    public virtual int? c_level { get; set; }
    #endregion

    public BsdNavigation Parent { get; set; }
    /// <summary>
    /// Children of this entry, paired with the Parent property through ParentId.
    /// </summary>
    [InverseProperty("Parent")]
    public ICollection<BsdNavigation> InverseParent { get; set; }
    public ICollection<BsdNavigationMapRole> NavigationRole { get; set; }
}
