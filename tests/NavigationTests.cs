/*
 * Checks that BsdNavigation's right-code list and position enum are rebuilt from their RightCode
 * and Position columns. It covers the edge cases of a bare code, an empty list and a null column.
 */
using System.Collections.Generic;
using GALREVAN.Identity.DB;
using GALREVAN.Identity.Entities.Enums;
using Xunit;

#pragma warning disable CS0618 // RightCode is the mapped column that these tests read and write

namespace GALREVAN.Security.Tests;

public class NavigationTests
{
    [Fact]
    public void RightCodesAndPositionComeBackFromTheirColumns()
    {
        var item = new BsdNavigation
        {
            RightCodeObj = new List<string> { "USER_VIEW", "USER_EDIT" },
            PositionObj = PositionEnum.SmartAdmin,
        };

        // Only the two columns are copied, so the asserts below prove that both object properties
        // derive from them.
        var read = new BsdNavigation { RightCode = item.RightCode, Position = item.Position };

        Assert.Equal(new[] { "USER_VIEW", "USER_EDIT" }, read.RightCodeObj);
        Assert.Equal(PositionEnum.SmartAdmin, read.PositionObj);
        // The stored column holds the enum's number, which is 65 for SmartAdmin.
        Assert.Equal(65, read.Position);
    }

    [Fact]
    public void BareCodeBecomesOneItemAndNoCodesGiveEmpty()
    {
        // A single code with no separator reads back as a one-item list.
        var item = new BsdNavigation { RightCode = "ADMIN" };
        Assert.Equal(new[] { "ADMIN" }, item.RightCodeObj);

        // An empty list stores an empty string, and a null column reads back as an empty list
        // rather than null.
        item.RightCodeObj = new List<string>();
        Assert.Equal(string.Empty, item.RightCode);

        item.RightCode = null;
        Assert.Empty(item.RightCodeObj);
    }
}
