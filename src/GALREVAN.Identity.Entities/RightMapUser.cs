/*
 * Join row granting one IdmRight directly to one IdmUser inside an application. It has flags for
 * whether the grant is enabled or inherited, and the roles it came from are stored as free text of
 * up to 1024 characters.
 */
using GALREVAN.Framework.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.DB.Entities
{
    [Table("Right_Map_User")]
    [Obsolete("Do not use this entity.")]
    public class IdmRightMapUser : BaseTable<IdmRightMapUser>
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }

        [ForeignKey("User")]
        [Column(Order = 1)]
        public Guid UserId { get; set; }

        [ForeignKey("Application")]
        [Column(Order = 2)]
        public override Guid ApplicationId { get; set; }

        [ForeignKey("Right")]
        [Column(Order = 3)]
        public Guid RightId { get; set; }

        [StringLength(1024)]
        public string InheritedFromRoles { get; set; }

        public bool Inherited { get; set; }
        public bool Enable { get; set; }

        public virtual IdmRight Right { get; set; }
        public virtual IdmUser User { get; set; }

    }
}
