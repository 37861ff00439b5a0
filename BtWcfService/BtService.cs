/*
 * A WCF service contract and its implementation, which forward each operation to the matching
 * static method on BtDataManager and return its result unchanged. BtService holds no state of its
 * own.
 */
using System.Data.Entity;
using System.Collections.Generic;
using System.ServiceModel;
using BtDataLayer;

namespace BtWcfService
{
    [ServiceContract]
    public interface IBtService
    {
        [OperationContract]
        IEnumerable<User> GetUserList();
        
        [OperationContract]
        IEnumerable<TicketType> GetTicketTypeList();
        
        /// <summary>
        /// Because the parameter is passed by ref, WCF sends any changes BtDataManager makes to
        /// p_tickets back to the client in the reply.
        /// </summary>
        [OperationContract]
        bool PersistTickets(ref TicketList p_tickets);

        [OperationContract]
        IEnumerable<Ticket> GetTickets();
    }

    public class BtService : IBtService
    {
        public IEnumerable<User> GetUserList()
        {
            return BtDataManager.GetUserList();
        }

        public IEnumerable<TicketType> GetTicketTypeList()
        {
            return BtDataManager.GetTicketTypeList();
        }

        public bool PersistTickets(ref TicketList p_tickets)
        {
            return BtDataManager.PersistTickets(ref p_tickets);
        }

        public IEnumerable<Ticket> GetTickets()
        {
            return BtDataManager.GetTickets();
        }
    }
}
