/*
 * Checks that SystemApplication's Domains list and its DomainsList text stay in step: written
 * joined by semicolons and read back split, with empty entries dropped both ways.
 */
using System.Collections.Generic;
using GALREVAN.Identity.Entities;
using Xunit;

namespace GALREVAN.Security.Tests;

public class ApplicationTests
{
    [Fact]
    public void DomainsComeBackFromDomainsList()
    {
        var app = new SystemApplication { Domains = new List<string> { "a.example", "", "api.example" } };
        // The empty middle entry leaves no double semicolon in the stored text.
        Assert.Equal("a.example;api.example", app.DomainsList);

        var read = new SystemApplication { DomainsList = app.DomainsList };
        Assert.Equal(new[] { "a.example", "api.example" }, read.Domains);
    }

    [Fact]
    public void EmptyEntriesInDomainsListAreDropped()
    {
        // Both ';' and ',' split the text here, and the empty pieces from leading, doubled and
        // trailing separators are dropped.
        var app = new SystemApplication { DomainsList = ";a.example,,b.example;" };
        Assert.Equal(new[] { "a.example", "b.example" }, app.Domains);
    }
}
