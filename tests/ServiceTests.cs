/*
 * Calls the running WCF service through the site's generated proxy and checks the data layer's
 * rules directly. The ticket test stores a new ticket, reads it back, and checks the generated id
 * and the names from the joins. Other tests trace Validate as errors appear and clear, and check
 * that cloning keeps a ticket's values.
 */
using System;
using System.Linq;
using System.ServiceModel;
using BtDataLayer;
using BugTracking.BtServiceRef;
using CommonLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The data layer's rules, and the running WCF service through the site's own proxy.
/// </summary>
public class ServiceTests
{
    internal static BtServiceClient Service()
    {
        return new BtServiceClient(new BasicHttpBinding(), new EndpointAddress("http://localhost:8081/BtService.svc"));
    }

    [Fact]
    public void SeededUsersAndTicketTypesComeBack()
    {
        Assert.Contains("alice", Service().GetUserList().Select(u => u.Username));
        Assert.Contains("Feature", Service().GetTicketTypeList().Select(t => t.TicketTypeDescription));
    }

    [Fact]
    public void PersistedTicketGetsItsIdAndIsListedWithItsNames()
    {
        string comment = "service " + Guid.NewGuid();
        // The ids refer to a seeded user and a seeded ticket type, whose names are checked below.
        Ticket[] tickets = { new Ticket { UserId = 2, TicketTypeId = 3, Comment = comment } };
        // The proxy passes the array by ref, so the id the service assigns shows up in tickets[0].
        Assert.True(Service().PersistTickets(ref tickets));
        Assert.True(tickets[0].TicketId > 0);

        Ticket stored = Service().GetTickets().Single(t => t.TicketId == tickets[0].TicketId);
        Assert.Equal(comment, stored.Comment);
        Assert.Equal("bob", stored.User.Username);
        Assert.Equal("Task", stored.TicketType.TicketTypeDescription);
    }

    [Fact]
    public void ValidateKeepsEachErrorUnderItsNameUntilMended()
    {
        // A blank comment fails, just as an empty one does, because Validate uses
        // IsNullOrWhiteSpace.
        Ticket ticket = new Ticket { Comment = " " };
        ticket.Validate();
        Assert.True(ticket.HasErrors);
        Assert.NotNull(ticket.Error);
        Assert.All(new[] { "UserId", "TicketTypeId", "Comment" }, name => Assert.NotNull(ticket[name]));

        ticket.UserId = 1;
        ticket.Comment = "mended";
        // Fixing two fields clears their errors on the next Validate call, while TicketTypeId,
        // still 0, keeps its error.
        ticket.Validate();
        Assert.Null(ticket["UserId"]);
        Assert.Null(ticket["Comment"]);
        Assert.NotNull(ticket["TicketTypeId"]);

        ticket.TicketTypeId = 1;
        ticket.Validate();
        Assert.False(ticket.HasErrors);
        Assert.Null(ticket.Error);
    }

    [Fact]
    public void CloneCopiesTheValuesThatTHas()
    {
        Ticket ticket = new Ticket { TicketId = 7, UserId = 2, TicketTypeId = 1, Comment = "copy", GrantedToDate = new DateTime(2026, 1, 2), IsDirty = true };
        Ticket copy = CloneObject.Clone(ticket);
        Assert.Equal(new object[] { 7, 2, 1, "copy", ticket.GrantedToDate, true },
            new object[] { copy.TicketId, copy.UserId, copy.TicketTypeId, copy.Comment, copy.GrantedToDate, copy.IsDirty });

        // Cloning through the base type must still carry IsDirty.
        Assert.True(CloneObject.Clone<BaseBusiness>(ticket).IsDirty);
    }
}
