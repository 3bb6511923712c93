using System;
using System.ComponentModel.DataAnnotations;
using GALREVAN.Framework.Entities;

namespace GALREVAN.Identity.DB.Entities;

/// <summary>
/// Not a table. It is stored as JSON in IdmUser.UserDetailJson, so property names are the JSON
/// keys. Renaming a property leaves that value unread in rows saved under the old name.
/// </summary>
public class UserDetail
{
    /// <summary>
    /// Gets or sets the FirstName.
    /// </summary>
    /// <value>
    /// The FirstName.
    /// </value>
    public virtual string  FirstName { get; set; }

    /// <summary>
    /// Gets or sets the LastName.
    /// </summary>
    /// <value>
    /// The LastName.
    /// </value>
    public virtual string LastName { get; set; }

    /// <summary>
    /// Gets or sets FullName.
    /// </summary>
    /// <value>
    /// FullName.
    /// </value>
    public virtual string FullName { get; set; }

    /// <summary>
    /// Gets or sets the Title.
    /// </summary>
    /// <value>
    /// The Title.
    /// </value>
    public virtual string Title { get; set; }

    /// <summary>
    /// Gets or sets the Gender.
    /// </summary>
    /// <value>
    /// The Gender.
    /// </value>
    public virtual byte? Gender { get; set; }

    /// <summary>
    /// Gets or sets the Birthdate.
    /// </summary>
    /// <value>
    /// The Birthdate.
    /// </value>
    [DataType(DataType.Date)]
    public virtual DateTime? Birthdate { get; set; }

    /// <summary>
    /// Gets or sets the Country.
    /// </summary>
    /// <value>
    /// The Country.
    /// </value>
    public virtual string Country { get; set; }

    /// <summary>
    /// Gets or sets the City.
    /// </summary>
    /// <value>
    /// The City.
    /// </value>
    public virtual string City { get; set; }

    /// <summary>
    /// Gets or sets the Address.
    /// </summary>
    /// <value>
    /// The Address.
    /// </value>
    public virtual string Address { get; set; }

    /// <summary>
    /// Gets or sets the PostalCOde .
    /// </summary>
    /// <value>
    /// The PostalCOde .
    /// </value>
    public virtual string PostalCode { get; set; }

    /// <summary>
    /// Gets or sets the AboutMe.
    /// </summary>
    /// <value>
    /// The AboutMe.
    /// </value>
    public virtual string AboutMe { get; set; }
}
