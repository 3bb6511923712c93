/*
 * Entity for the Application table that describes an application by code, name, description,
 * image, optional parent and a soft-delete flag, plus the domains that identify it. The domains
 * are held in memory as the list in Domains, which is excluded from mapping, and travel through
 * DomainsList as a single delimited string.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace GALREVAN.Identity.Entities
{
    [Table("Application")]
    public class SystemApplication : BaseEntity, IImageEntity, ICodeEntity, INameEntity, IDescriptionEntity, IParentChildEntity, IDomainEntity
    {
        [Key]
        public virtual Guid Id { get; set; }

        [Required]
        [StringLength(64)]
        public virtual string Code { get; set; }

        [Required]
        [StringLength(128)]
        public virtual string Name { get; set; }

        [StringLength(1024)]
        public string Description { get; set; }

        /// <summary>
        /// The demo galrevan site, if any
        /// </summary>
        public virtual string Demo { get; set; }

        public virtual Guid? ParentId { get; set; }

        [StringLength(256)]
        public virtual string ImageUrl { get; set; }

        public virtual string Metadata { get; set; }

        public virtual bool IsDeleted { get; set; }

        /// <summary>
        /// Not mapped to a column; DomainsList carries its contents.
        /// </summary>
        [NotMapped]
        public virtual List<string> Domains { get; set; }

        /// <summary>
        /// Domains separated by ';'. The Application has multiple domains that can be used to identify the application, including the apis and the website homepage
        /// </summary>
        public virtual string DomainsList
        {
            get
            {
                // A null list yields null, while an empty list yields an empty string; e.g.
                // ["a.com", "", "b.com"] becomes "a.com;b.com".
                if (Domains != null)
                    return string.Join(";", Domains.Where(x => !string.IsNullOrEmpty(x)).ToList());
                return null;
            }
            set
            {
                // Null or whitespace-only input sets Domains to null, so the getter then returns
                // null too.
                if (string.IsNullOrWhiteSpace(value))
                {
                    Domains = null;
                    return;
                }
                // Splits on both ';' and ',' and drops empty pieces but does not trim, so "a.com,
                // b.com;" gives ["a.com", " b.com"].
                Domains = value.Split(";,".ToCharArray()).Where(x => !string.IsNullOrEmpty(x)).ToList();
            }
        }


        //------------------------ Hierarchy structure for fast hierarchy queying -------------------//
        public virtual int? c_left { get; set; }
        public virtual int? c_right { get; set; }
        public virtual int? c_level { get; set; }
    }

    public interface IDomainEntity
    {
        List<string> Domains { get; set; }
    }
}
