using System;
using System.Runtime.Serialization;
using CommonLib;

namespace BtDataLayer
{
    /// <summary>
    /// A ticket opened for a user and a ticket type; User and TicketType are filled when read back.
    /// </summary>
    [DataContract]
    public class Ticket : BaseBusiness
    {
        [DataMember]
        public int TicketId { get; set; }
        [DataMember]
        public int UserId { get; set; }
        [DataMember]
        public int TicketTypeId { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public DateTime? GrantedToDate { get; set; }
        [DataMember]
        public User User { get; set; }
        [DataMember]
        public TicketType TicketType { get; set; }

        /// <summary>
        /// Keeps an error under each property's name while its rule fails, and clears it once the
        /// rule holds again.
        /// </summary>
        public void Validate()
        {
            Check("UserId", UserId > 0, "Choose a user.");
            Check("TicketTypeId", TicketTypeId > 0, "Choose a ticket type.");
            Check("Comment", !string.IsNullOrWhiteSpace(Comment), "A comment is required.");
        }

        private void Check(string columnName, bool isValid, string msg)
        {
            if (isValid)
            {
                RemoveError(columnName);
            }
            else
            {
                AddError(columnName, msg);
            }
        }
    }
}
