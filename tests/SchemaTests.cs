/*
 * Stores a user with a role and a two-level menu through a throwaway SQLite context, then reads
 * them back in a fresh context. Relations, object columns and fixed-up navigations must all
 * survive the round trip. The connection stays open across both contexts so the in-memory database
 * persists between them. The test declares only four sets; the menu's role maps are saved through
 * the menu.
 */
using System.Collections.Generic;
using System.Linq;
using GALREVAN.Identity.DB;
using GALREVAN.Identity.DB.Entities;
using GALREVAN.Identity.Entities.Enums;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace GALREVAN.Security.Tests;

public class SchemaTests
{
    /// <summary>
    /// Declares only the sets the test queries; other mapped entities reached from these are still
    /// part of the model.
    /// </summary>
    private class TestContext : DbContext
    {
        private readonly SqliteConnection connection;

        public TestContext(SqliteConnection connection) => this.connection = connection;

        public DbSet<IdmUser> Users { get; set; }
        public DbSet<IdmRole> Roles { get; set; }
        public DbSet<IdmUserMapRole> UserMapRoles { get; set; }
        public DbSet<BsdNavigation> Navigations { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseSqlite(connection);
    }

    [Fact]
    public void UserRoleAndNavigationAreStoredAndReadBack()
    {
        // The in-memory database lives only while this connection is open, and both contexts below
        // share it.
        using var connection = new SqliteConnection("DataSource=:memory:");
        connection.Open();
        using (var db = new TestContext(connection))
        {
            db.Database.EnsureCreated();
            var role = new IdmRole { Name = "Admins", Code = "ADMIN" };
            var user = new IdmUser
            {
                UserName = "an", Name = "An",
                SettingValues = new Settings { Language = "vi" },
                LabelsObjs = new List<LabelsObj> { new LabelsObj { Name = "vip" } },
                TypeObj = UserTypeEnum.Staff,
            };
            // Adding the map brings in the user and role it references, so they need no separate
            // Add.
            db.UserMapRoles.Add(new IdmUserMapRole { User = user, Role = role });
            var menu = new BsdNavigation { Code = "ADM", Name = "Admin", RightCodeObj = new List<string> { "USER_VIEW" } };
            menu.InverseParent.Add(new BsdNavigation { Code = "ADM_USERS", Name = "Users", PositionObj = PositionEnum.SmartAdmin });
            db.Navigations.Add(menu);
            // This map is added after the menu is already tracked; SaveChanges still picks it up
            // because it detects changes in tracked collections.
            menu.NavigationRole.Add(new BsdNavigationMapRole { RoleId = role.Id });
            db.SaveChanges();
        }

        // A new context tracks nothing, so every value asserted below comes from the database.
        using (var db = new TestContext(connection))
        {
            // ThenInclude loads the role's own map collection, which is what lets the Assert.Same
            // below compare instances.
            var map = db.UserMapRoles.Include(m => m.User).Include(m => m.Role).ThenInclude(r => r.IdmUserMapRole).Single();
            Assert.Equal("vi", map.User.SettingValues.Language);
            Assert.Equal("vip", Assert.Single(map.User.LabelsObjs).Name);
            Assert.Equal(UserTypeEnum.Staff, map.User.TypeObj);
            Assert.Equal("Admins", map.Role.Name);
            // The map reached through the role is the same instance as the queried one, because
            // the context resolves identical keys to one tracked object.
            Assert.Same(map, Assert.Single(map.Role.IdmUserMapRole));

            // Single with a null ParentId fails if the child were stored as a second root.
            var menu = db.Navigations.Include(n => n.InverseParent).Include(n => n.NavigationRole).Single(n => n.ParentId == null);
            Assert.Equal(new[] { "USER_VIEW" }, menu.RightCodeObj);
            var child = Assert.Single(menu.InverseParent);
            Assert.Equal(("ADM_USERS", PositionEnum.SmartAdmin), (child.Code, child.PositionObj));
            // EF Core's fix-up points the loaded child's Parent at the loaded root instance.
            Assert.Same(menu, child.Parent);
            Assert.Equal(map.RoleId, Assert.Single(menu.NavigationRole).RoleId);
        }
    }
}
