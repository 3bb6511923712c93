/*
 * Checks that IdmUser's object-valued properties round-trip through their text columns: settings,
 * detail, labels, metadata and the type enum. A second user is built from the columns alone, and
 * its rebuilt objects are compared with the originals. Further cases cover null labels, unreadable
 * label JSON and a null type.
 */
using System;
using System.Collections.Generic;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.Identity.DB.Entities;
using GALREVAN.Identity.Entities.Enums;
using Xunit;

namespace GALREVAN.Security.Tests;

public class UserTests
{
    [Fact]
    public void ProfilePartsComeBackFromTheirTextColumns()
    {
        var labelId = Guid.NewGuid();
        var user = new IdmUser
        {
            SettingValues = new Settings { Language = "vi", SidebarColor = "blue" },
            UserDetail = new UserDetail { FirstName = "An", Birthdate = new DateTime(1990, 5, 1) },
            LabelsObjs = new List<LabelsObj> { new LabelsObj { Id = labelId, Name = "vip" } },
            MetadataContentObjs = new List<MetadataValue> { new MetadataValue { Key = "team", Value = "ops" } },
            TypeObj = UserTypeEnum.Staff,
        };

        // Only the raw columns are copied, so every object asserted below must be rebuilt from
        // them.
        var read = new IdmUser
        {
            SettingsJson = user.SettingsJson,
            UserDetailJson = user.UserDetailJson,
            LabelsJson = user.LabelsJson,
            MetadataContent = user.MetadataContent,
            Type = user.Type,
        };

        Assert.Equal("vi", read.SettingValues.Language);
        Assert.Equal("blue", read.SettingValues.SidebarColor);
        Assert.Equal("An", read.UserDetail.FirstName);
        // The birth date has to survive the text round trip as the same DateTime value.
        Assert.Equal(new DateTime(1990, 5, 1), read.UserDetail.Birthdate);
        var label = Assert.Single(read.LabelsObjs);
        // The label keeps its generated Id as well as its name.
        Assert.Equal((labelId, "vip"), (label.Id, label.Name));
        var entry = Assert.Single(read.MetadataContentObjs);
        Assert.Equal(("team", "ops"), (entry.Key, entry.Value));
        Assert.Equal(UserTypeEnum.Staff, read.TypeObj);
    }

    [Fact]
    public void LabelsDropNullsAndUnreadableJson()
    {
        // A null entry in the label list is left out when written, so only "a" reads back.
        var user = new IdmUser { LabelsObjs = new List<LabelsObj> { null, new LabelsObj { Name = "a" } } };
        Assert.Equal("a", Assert.Single(new IdmUser { LabelsJson = user.LabelsJson }.LabelsObjs).Name);

        // Unreadable JSON gives null labels instead of throwing or returning an empty list.
        user.LabelsJson = "{not json";
        Assert.Null(user.LabelsObjs);
    }

    [Fact]
    public void NullTypeGivesNoTypeObj()
    {
        var user = new IdmUser { TypeObj = UserTypeEnum.PortalUser };
        // Clearing the stored column also clears the enum, so a null column reads back as a null
        // TypeObj.
        user.Type = null;
        Assert.Null(user.TypeObj);
        Assert.Null(user.Type);
    }
}
