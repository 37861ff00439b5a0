namespace BugTracking.BtServiceRef {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BtServiceRef.IBtService")]
    public interface IBtService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBtService/GetUserList", ReplyAction="http://tempuri.org/IBtService/GetUserListResponse")]
        BtDataLayer.User[] GetUserList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBtService/GetTicketTypeList", ReplyAction="http://tempuri.org/IBtService/GetTicketTypeListResponse")]
        BtDataLayer.TicketType[] GetTicketTypeList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBtService/PersistTickets", ReplyAction="http://tempuri.org/IBtService/PersistTicketsResponse")]
        bool PersistTickets(ref BtDataLayer.Ticket[] p_tickets);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBtService/GetTickets", ReplyAction="http://tempuri.org/IBtService/GetTicketsResponse")]
        BtDataLayer.Ticket[] GetTickets();
    }
}
