/*
 * Maps one row of the IdmUserManageApp table, pairing a user with a back-office login app. It
 * stores the user's display name and the app's code and name next to their ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GALREVAN.Framework.Entities;

namespace GALREVAN.Identity.DB.Entities
{
    /// <summary>
    /// 后台登陆的应用权限
    /// </summary>
    [Table("IdmUserManageApp")]
    public class UserManageApp: BaseEntity
    {
        /// <summary>
        /// Id is the primary key. UserId and AppId are required, while the text copies may be null
        /// and are capped at 128 or 64 characters.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        [Required]
        public Guid UserId { get; set; }

        /// <summary>
        /// 用户显示名称
        /// </summary>
        [StringLength(128)]
        public string UserName { get; set; }

        /// <summary>
        /// 登陆应用Id
        /// </summary>
        [Required]
        public Guid AppId { get; set; }

        /// <summary>
        /// 登陆应用编码
        /// </summary>
        [StringLength(64)]
        public string AppCode { get; set; }

        /// <summary>
        /// 登陆应用名称
        /// </summary>
        [StringLength(128)]
        public string AppName { get; set; }
    }
}
