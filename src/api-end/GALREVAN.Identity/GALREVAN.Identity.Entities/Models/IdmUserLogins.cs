/*
 * Row of the UserLogins table tying a user within an application (ApplicationId) to a login
 * provider and provider key, with optional JSON metadata whose type name is capped at 100
 * characters.
 */
using GALREVAN.Framework.Entities.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.Entities
{
    [Table("UserLogins")]
    public class IdmUserLogins : IApplicationEntity
    {
        public Guid ApplicationId { get; set; }

        public Guid UserId { get; set; }

        public string LoginProvider { get; set; }

        public string ProviderKey { get; set; }

        [StringLength(100)]
        public string MetadataType { get; set; }

        public string MetadataJson { get; set; }
    }
}
