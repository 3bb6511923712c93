/*
 * Join row linking one IdmRole to one IdmApi inside an application; RoleId, ApplicationId and
 * ApiId are laid out as columns 1 to 3, and the database generates Id.
 */
using GALREVAN.Framework.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.DB.Entities
{
    [Table("idm_Api_Map_Role")]
    public class IdmApiMapRole : BaseTable<IdmApiMapRole>
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }
        
        /// <summary>
        /// ForeignKey("Role") and ForeignKey("Api") tie these ids to the Role and Api navigation
        /// properties below.
        /// </summary>
        [ForeignKey("Role")]
        [Column(Order = 1)]
        public Guid RoleId { get; set; }

        [ForeignKey("Application")]
        [Column(Order = 2)]
        public override Guid ApplicationId { get; set; }

        [ForeignKey("Api")]
        [Column(Order = 3)]
        public Guid ApiId { get; set; }

        public virtual IdmApi Api { get; set; }
        public virtual IdmRole Role { get; set; }
    }
}
