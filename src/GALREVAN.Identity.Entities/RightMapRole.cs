/*
 * Join row granting one IdmRight to one IdmRole inside an application, laid out as RoleId,
 * ApplicationId and RightId in columns 1 to 3, with a database-generated Id.
 */
using GALREVAN.Framework.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.DB.Entities
{
    [Table("Right_Map_Role")]
    public class IdmRightMapRole : BaseTable<IdmRightMapRole>
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }

        [ForeignKey("Role")]
        [Column(Order = 1)]
        public Guid RoleId { get; set; }

        /// <summary>
        /// Overrides the base ApplicationId so that it can carry this table's foreign key and
        /// column order.
        /// </summary>
        [ForeignKey("Application")]
        [Column(Order = 2)]
        public override Guid ApplicationId { get; set; }

        [ForeignKey("Right")]
        [Column(Order = 3)]
        public Guid RightId { get; set; }

        public virtual IdmRight Right { get; set; }
        public virtual IdmRole Role { get; set; }
    }
}
