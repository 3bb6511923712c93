/*
 * Maps one row of the bsd_Log table: a log entry with message text, an optional level, a timestamp
 * and exception text, plus optional application, user, action and module context.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Identity.DB.Entities;

[Table("bsd_Log")]
public class BsdLog
{
    /// <summary>
    /// The database assigns Id on insert, so new entries leave it unset.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public long Id { get; set; }

    public string Message { get; set; }

    public byte? Level { get; set; }

    public DateTime Timestamp { get; set; }

    public string Exception { get; set; }

    public Guid? ApplicationId { get; set; }

    public Guid? UserId { get; set; }

    public string UserName { get; set; }

    public string Action { get; set; }

    public string Module { get; set; }
    public string MessageTemplate { get; set; }
    public string Properties { get; set; }
}
