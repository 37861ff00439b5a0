namespace BtDataLayer
{
    /// <summary>
    /// The kind of a ticket, such as a bug or a feature.
    /// </summary>
    public class TicketType
    {
        public int TicketTypeId { get; set; }
        public string TicketTypeDescription { get; set; }
    }
}
