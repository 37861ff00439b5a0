using System.Collections.Generic;

namespace BtDataLayer
{
    /// <summary>
    /// On the wire a list of tickets, which the client sees as Ticket[].
    /// </summary>
    public class TicketList : List<Ticket>
    {
    }
}
