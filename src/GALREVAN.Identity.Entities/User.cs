using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.Identity.Entities.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json;

namespace GALREVAN.Identity.DB.Entities;

/// <summary>
/// Several values exist in two forms. One is a [NotMapped] object; the other is a mapped int or
/// JSON string that converts to and from it. Only the mapped form reaches the database, and loading
/// a row runs its setter.
/// </summary>
[Table("Users")]
public class IdmUser : BaseEntity, IApplicationEntity, INameEntity, IIdEntity, IMetadataContentObjs
{
	 #region Properties
	
	/// <summary>
	/// Gets or sets a value indicating whether IsActive.
	/// </summary>
	public virtual bool? IsActive { get; set; } = true;

	/// <summary>
	/// Gets or sets the join date.
	/// </summary>
	/// <value>
	/// The join date.
	/// </value>
	public virtual DateTime? JoinDate { get; set; } = DateTime.Now;

	/// <summary>
	/// Gets or sets a value indicating whether user is super user.
	/// </summary>
	/// <value>
	/// The IsSuperUser.
	/// </value>
	public virtual bool? IsSuperUser { get; set; } = false;

    /// <summary>
    /// Gets or sets a value IsHidden User.
    /// </summary>
    /// <value>
    /// The IsHidden.
    /// </value>
    public virtual bool? IsHidden { get; set; } = false;

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="IdmUser"/> class.
    /// </summary>
    public IdmUser()
    {
        // The constructor body runs after property initializers, so new users get a UTC JoinDate
        // here, replacing the local-time initializer.
        JoinDate = DateTime.UtcNow;
        IsActive = true;
        // Sets the nullable IsDeleted declared in this class to false, so new rows do not start as
        // null.
        IsDeleted = false;
    }

    /// <summary>
    /// Gets or sets the Id.
    /// </summary>
    /// <value>The Id.</value>
    [Key]
    public virtual Guid Id { get; set; }

    /// <summary>
    /// Gets or sets the UserName.
    /// </summary>
    /// <value>The user name.</value>
    [Required]
    [StringLength(128)]
    public virtual string UserName { get; set; }

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>The name.</value>
    [Required]
    [StringLength(128)]
    public virtual string Name { get; set; }

    /// <summary>
    /// Gets or sets the PhoneNumber.
    /// </summary>
    /// <value>The PhoneNumber</value>
    [StringLength(256)]
    public virtual string PhoneNumber { get; set; }

    /// <summary>
    /// Gets or sets the Email.
    /// </summary>
    /// <value>
    /// The Email.
    /// </value>
    [StringLength(256)]
    public virtual string Email { get; set; }

    /// <summary>
    /// Gets or sets URL avatar the User Log.
    /// </summary>
    /// <value>
    /// URL Avatar.
    /// </value>
    [StringLength(1024)]
    public virtual string AvatarUrl { get; set; }

    /// <summary>
    /// Gets or sets the User Type.
    /// </summary>
    /// <value>
    /// The User Type.
    /// </value>
    [NotMapped]
    public virtual UserTypeEnum? TypeObj { get; set; }

    /// <summary>
    /// Gets or sets the User Type.
    /// </summary>
    /// <value>
    /// The User Type.
    /// </value>
    public virtual int? Type
    {
        // A null TypeObj gives a null column value.
        get => (int?)TypeObj;

        set
        {
            try
            {
                // A null value throws on .Value and lands in the catch, leaving TypeObj null. Enum
                // casts are unchecked, so an int outside UserTypeEnum, such as 2, is kept as is.
                TypeObj = (UserTypeEnum)value.Value;
            }
            catch
            {
                TypeObj = null;
            }
        }
    }

    /// <summary>
    /// Gets or sets the Password.
    /// </summary>
    /// <value>
    /// The Password.
    /// </value>
    [StringLength(1024)]
    public virtual string Password { get; set; }

    /// <summary>
    /// Gets or sets the PasswordSalt.
    /// This cryptography key is used to produce a cryptographic password digest.
    /// </summary>
    /// <value>
    /// The PasswordSalt.
    /// </value>
    [StringLength(1024)]
    public virtual string PasswordSalt { get; set; }

    /// <summary>
    /// Gets or sets the Settings.
    /// </summary>
    /// <value>
    /// The Settings.
    /// </value>
    [NotMapped]
    public virtual Settings SettingValues { get; set; }

    /// <summary>
    /// Gets or sets the json of Settings.
    /// </summary>
    /// <value>
    /// The Json Settings.
    /// </value>
    public virtual string SettingsJson
    {
        get
        {
            // A null SettingValues is stored as a null column, not as the text "null".
            if (SettingValues != null)
            {
                return JsonSerializer.Serialize<Settings>(SettingValues);
            }

            return null;
        }

        set
        {
            // Empty and whitespace-only text is treated like null.
            if (string.IsNullOrWhiteSpace(value))
            {
                SettingValues = null;
                return;
            }

            // Malformed JSON throws JsonException here; unlike LabelsJson, the error is not
            // caught.
            SettingValues = JsonSerializer.Deserialize<Settings>(value);
        }
    }

    /// <summary>
    /// Gets or sets the User Detail.
    /// </summary>
    /// <value>
    /// The User detail.
    /// </value>
    [NotMapped]
    public virtual UserDetail UserDetail { get; set; }

    /// <summary>
    /// Gets or sets the json of User Detail .
    /// </summary>
    /// <value>
    /// The Json User detail.
    /// </value>
    public virtual string UserDetailJson
    {
        get
        {
            // A null UserDetail gives a null column.
            if (UserDetail != null)
            {
                return JsonSerializer.Serialize<UserDetail>(UserDetail);
            }

            return null;
        }

        set
        {
            // Empty and whitespace-only text clears UserDetail.
            if (string.IsNullOrWhiteSpace(value))
            {
                UserDetail = null;
                return;
            }

            // Malformed JSON throws JsonException.
            UserDetail = JsonSerializer.Deserialize<UserDetail>(value);
        }
    }

    #region Authentication

    /// <summary>
    /// Gets or sets the LastActivityDate.
    /// </summary>
    /// <value>
    /// The LastActivityDate.
    /// </value>
    public virtual DateTime? LastActivityDate { get; set; }

    /// <summary>
    /// Gets or sets the LastLoginDate.
    /// </summary>
    /// <value>
    /// The LastLoginDate.
    /// </value>
    public virtual DateTime? LastLoginDate { get; set; }

    /// <summary>
    /// Gets or sets the LastLogoutDate.
    /// </summary>
    /// <value>
    /// The LastLogoutDate.
    /// </value>
    public virtual DateTime? LastLogoutDate { get; set; }

    /// <summary>
    /// Gets or sets the FailedPassCount.
    /// </summary>
    /// <value>
    /// The FailedPassCount.
    /// </value>
    public virtual int FailedPassCount { get; set; }

    /// <summary>
    /// Gets or sets the LastFailedPassTime.
    /// </summary>
    /// <value>
    /// The LastFailedPassTime.
    /// </value>
    public virtual DateTime? LastFailedPassTime { get; set; }

    /// <summary>
    /// Gets or sets the LockTime.
    /// </summary>
    /// <value>
    /// The LockTime.
    /// </value>
    public virtual double LockTime { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether user should change password on next login.
    /// </summary>
    /// <value>
    /// The ForceChangePassword.
    /// </value>
    public virtual bool ForceChangePassword { get; set; }

    /// <summary>
    /// Gets or sets the LastChangePassword.
    /// </summary>
    /// <value>
    /// The LastChangePassword.
    /// </value>
    public virtual DateTime? LastChangePassword { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether EmailConfirmed.
    /// </summary>
    /// <value>
    /// The EmailConfirmed.
    /// </value>
    public virtual bool EmailConfirmed { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether PhoneNumberConfirmed.
    /// </summary>
    /// <value>
    /// The PhoneNumberConfirmed.
    /// </value>
    public virtual bool PhoneNumberConfirmed { get; set; }

    /// <summary>
    /// Gets or sets a value indicating  user enable 2FA or not.
    /// </summary>
    /// <value>
    /// The TwoFactorEnabled.
    /// </value>
    public virtual bool TwoFactorEnabled { get; set; }

    /// <summary>
    /// Gets or sets the reference to user's name in the authenticator app.
    /// </summary>
    /// <value>
    /// The TwoFactorRefProvider.
    /// </value>
    [StringLength(50)]
    public virtual string TwoFactorRefProvider { get; set; }

    /// <summary>
    /// Gets or sets the secret key used to setup 2FA in the authenticator.
    /// </summary>
    /// <value>
    /// The TwoFactorSecret.
    /// </value>
    public virtual string TwoFactorSecret { get; set; }

    #endregion
    /// <summary>
    /// Gets or sets the ApplicationId.
    /// </summary>
    [ForeignKey("Application")]
    [Column(Order = 2)]
    public override Guid ApplicationId { get; set; }

    /// <summary>
    /// Gets or sets the UserProfile.
    /// </summary>
    /// <value>
    /// The UserProfile.
    /// </value>
    public virtual string UserProfile { get; set; }

    /// <summary>
    /// Gets or sets the UserProfile2.
    /// </summary>
    /// <value>
    /// The UserProfile2.
    /// </value>
    public virtual string UserProfile2 { get; set; }

    /// <summary>
    /// Gets or sets the GroupType.
    /// </summary>
    /// <value>
    /// The GroupType.
    /// </value>
    public virtual string GroupType { get; set; }

    /// <summary>
    /// Gets or sets the GroupId.
    /// </summary>
    /// <value>
    /// The GroupId.
    /// </value>
    public virtual Guid? GroupId { get; set; }

    /// <summary>
    /// Gets or sets the GroupName.
    /// </summary>
    /// <value>
    /// The GroupName.
    /// </value>
    public virtual string GroupName { get; set; }

    /// <summary>
    /// Gets or sets the LabelsObjs.
    /// Store labels of user.
    /// </summary>
    /// <value>
    /// The LabelsObjs.
    /// </value>
    [NotMapped]
    public List<LabelsObj> LabelsObjs { get; set; }

    /// <summary>
    /// Stored form of LabelsObjs.
    /// </summary>
    public string LabelsJson
    {
        // A null list stays null. Null entries are dropped, so a list of [label, null] is saved as
        // [label].
        get => LabelsObjs == null ? null : JsonSerializer.Serialize(LabelsObjs?.Where(x => x != null)?.ToList());

        set
        {
            // Empty and whitespace-only text clears the list.
            if (string.IsNullOrWhiteSpace(value))
            {
                LabelsObjs = null;
                return;
            }

            // Malformed JSON is swallowed and leaves LabelsObjs null, so the load does not fail. A
            // later save of this user then writes null over the bad value.
            try
            {
                LabelsObjs = JsonSerializer.Deserialize<List<LabelsObj>>(value);
            }
            catch (Exception)
            {
                LabelsObjs = null;
            }
        }
    }

    /// <summary>
    /// Gets or sets the MetadataContentObjs.
    /// Store additional metadata of user.
    /// </summary>
    /// <value>
    /// The MetadataContentObjs.
    /// </value>
    [NotMapped]
    public virtual List<MetadataValue> MetadataContentObjs { get; set; }

    #region For Entity Metadata

    public virtual string MetaContentType { get; set; }

    /// <summary>
    /// Gets or sets the metadata.
    /// Use to store metadata (Files, etc).
    /// Use System.Linq.Dynamic.Core to query.
    /// Read more:
    /// https://dynamic-linq.net/basic-query-syntax
    /// https://dynamic-linq.net/advanced-query-syntax
    /// Format this object {"key":"value"}.
    /// </summary>
    public virtual string MetadataContent
    {
        // There is no null check here. A null list serializes to the text "null", which the setter
        // reads back as null, so the round trip still holds.
        get => JsonSerializer.Serialize(MetadataContentObjs);

        set
        {
            // Empty and whitespace-only text clears the list.
            if (string.IsNullOrWhiteSpace(value))
            {
                MetadataContentObjs = null;
                return;
            }

            // Malformed JSON throws JsonException.
            MetadataContentObjs = JsonSerializer.Deserialize<List<MetadataValue>>(value);
        }
    }
    #endregion
    public virtual bool? IsDeleted { get; set; }
}
