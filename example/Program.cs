/*
 * Seeds a small security model into an in-memory SQLite database and reads it back to show the
 * library's entities mapped through a caller-owned context. The first context creates the schema
 * from the model and saves one application, a role, a user, a right, an API and a two-level menu
 * in a single SaveChanges. A second context over the same open connection then queries them with
 * explicit Includes. It prints each object-valued property rebuilt from its stored column. The
 * shared connection is what lets the second context see the first context's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.Identity.DB;
using GALREVAN.Identity.DB.Entities;
using GALREVAN.Identity.Entities.Enums;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using SystemApplication = GALREVAN.Identity.Entities.SystemApplication;

namespace GALREVAN.Security.Example;

/// <summary>
/// The caller's own context: the library's entities mapped through their attributes.
/// </summary>
public class SecurityContext : DbContext
{
    /// <summary>
    /// Main opens and disposes this connection; the context only uses it. That lets several
    /// contexts share one in-memory database.
    /// </summary>
    private readonly SqliteConnection connection;

    public SecurityContext(SqliteConnection connection) => this.connection = connection;

    public DbSet<IdmUser> Users { get; set; }
    public DbSet<IdmRole> Roles { get; set; }
    public DbSet<IdmUserMapRole> UserMapRoles { get; set; }
    public DbSet<IdmRight> Rights { get; set; }
    public DbSet<IdmRightMapRole> RightMapRoles { get; set; }
    public DbSet<IdmApi> Apis { get; set; }
    public DbSet<BsdNavigation> Navigations { get; set; }
    public DbSet<SystemApplication> Applications { get; set; }

    /// <summary>
    /// Passing the open connection rather than a connection string keeps every context on the same
    /// in-memory database.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseSqlite(connection);
}

public static class Program
{
    public static void Main()
    {
        // An in-memory SQLite database exists only while this connection stays open, so it is
        // opened once here and kept until Main ends.
        using var connection = new SqliteConnection("DataSource=:memory:");
        connection.Open();

        using (var db = new SecurityContext(connection))
        {
            // The in-memory database starts empty, so the tables are built from the entity model
            // before anything is added.
            db.Database.EnsureCreated();
            var app = new SystemApplication { Code = "PORTAL", Name = "Portal", Domains = new List<string> { "portal.example", "api.portal.example" } };
            db.Applications.Add(app);

            var role = new IdmRole { Code = "ADMIN", Name = "Administrators", ApplicationId = app.Id };
            var user = new IdmUser
            {
                UserName = "an.nguyen",
                Name = "An Nguyen",
                ApplicationId = app.Id,
                TypeObj = UserTypeEnum.Staff,
                SettingValues = new Settings { Language = "vi", SidebarColor = "blue" },
                UserDetail = new UserDetail { FirstName = "An", LastName = "Nguyen", City = "Hanoi" },
                LabelsObjs = new List<LabelsObj> { new LabelsObj { Id = Guid.NewGuid(), Name = "vip" } },
                MetadataContentObjs = new List<MetadataValue> { new MetadataValue { Key = "team", Value = "ops" } },
            };
            // Adding the map also adds the user and role it points to, because EF Core adds every
            // untracked entity reachable from it; Users and Roles need no Add of their own.
            db.UserMapRoles.Add(new IdmUserMapRole { User = user, Role = role, ApplicationId = app.Id });

            var right = new IdmRight { Code = "USER_VIEW", Name = "View users", ApplicationId = app.Id };
            db.RightMapRoles.Add(new IdmRightMapRole { Right = right, Role = role, ApplicationId = app.Id });

            var api = new IdmApi { Name = "List users", ApiUrl = "/api/users", HttpMethod = "GET", Status = true };
            // The API is linked to the role through its own map collection, and the map is saved
            // along with the API added next.
            api.IdmApiMapRole.Add(new IdmApiMapRole { Role = role, ApplicationId = app.Id });
            db.Apis.Add(api);

            var menu = new BsdNavigation
            {
                Code = "ADMIN", Name = "Administration", ApplicationId = app.Id,
                RightCodeObj = new List<string> { "USER_VIEW", "ROLE_VIEW" },
                PositionObj = PositionEnum.SmartAdmin,
            };
            // The child is linked only through the parent's collection; EF Core fills in its
            // ParentId when saving.
            menu.InverseParent.Add(new BsdNavigation { Code = "ADMIN_USERS", Name = "Users", ApplicationId = app.Id });
            menu.NavigationRole.Add(new BsdNavigationMapRole { RoleId = role.Id });
            db.Navigations.Add(menu);

            // One SaveChanges writes the whole graph built above in a single call.
            db.SaveChanges();
        }

        // A fresh context has nothing tracked, so everything below is read back from the database
        // rather than reused from the first context.
        using (var db = new SecurityContext(connection))
        {
            // This context sets up no lazy loading, so User and Role are only filled because of
            // these Includes.
            foreach (var map in db.UserMapRoles.Include(m => m.User).Include(m => m.Role))
            {
                var user = map.User;
                // Prints, for the seeded data, "User an.nguyen (Staff): language vi, city Hanoi,
                // labels [vip], metadata [team=ops], role Administrators", every object part
                // rebuilt from its column.
                Console.WriteLine($"User {user.UserName} ({user.TypeObj}): language {user.SettingValues.Language}, " +
                    $"city {user.UserDetail.City}, labels [{string.Join(", ", user.LabelsObjs.Select(l => l.Name))}], " +
                    $"metadata [{string.Join(", ", user.MetadataContentObjs.Select(m => $"{m.Key}={m.Value}"))}], role {map.Role.Name}");
            }

            foreach (var role in db.Roles.Include(r => r.IdmRightMapRole).ThenInclude(m => m.Right))
            {
                Console.WriteLine($"Role {role.Code}: rights [{string.Join(", ", role.IdmRightMapRole.Select(m => m.Right.Code))}]");
            }

            foreach (var api in db.Apis.Include(a => a.IdmApiMapRole).ThenInclude(m => m.Role))
            {
                Console.WriteLine($"Api {api.HttpMethod} {api.ApiUrl}: roles [{string.Join(", ", api.IdmApiMapRole.Select(m => m.Role.Code))}]");
            }

            // The navigation role maps carry only RoleId and their Role is not included, so codes
            // are looked up by id in this dictionary.
            var roles = db.Roles.ToDictionary(r => r.Id, r => r.Code);
            // Filtering on a null ParentId keeps only root menus, so ADMIN_USERS appears as a
            // child of ADMIN and not as its own line.
            foreach (var menu in db.Navigations.Include(n => n.InverseParent).Include(n => n.NavigationRole).Where(n => n.ParentId == null))
            {
                // For the seeded menu this prints right codes [USER_VIEW, ROLE_VIEW], children
                // [ADMIN_USERS] and roles [ADMIN].
                Console.WriteLine($"Navigation {menu.Code} at {menu.PositionObj}: right codes [{string.Join(", ", menu.RightCodeObj)}], " +
                    $"children [{string.Join(", ", menu.InverseParent.Select(c => c.Code))}], " +
                    $"roles [{string.Join(", ", menu.NavigationRole.Select(m => roles[m.RoleId]))}]");
            }

            foreach (var app in db.Applications)
            {
                // Domains is rebuilt from the stored list, giving "portal.example,
                // api.portal.example" here.
                Console.WriteLine($"Application {app.Code}: domains [{string.Join(", ", app.Domains)}]");
            }
        }
    }
}
