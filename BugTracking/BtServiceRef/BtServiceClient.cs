namespace BugTracking.BtServiceRef {
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class BtServiceClient : System.ServiceModel.ClientBase<BugTracking.BtServiceRef.IBtService>, BugTracking.BtServiceRef.IBtService {
        
        public BtServiceClient() {
        }
        
        public BtServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BtServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BtServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BtServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public BtDataLayer.User[] GetUserList() {
            return base.Channel.GetUserList();
        }
        
        public BtDataLayer.TicketType[] GetTicketTypeList() {
            return base.Channel.GetTicketTypeList();
        }
        
        public bool PersistTickets(ref BtDataLayer.Ticket[] p_tickets) {
            return base.Channel.PersistTickets(ref p_tickets);
        }
        
        public BtDataLayer.Ticket[] GetTickets() {
            return base.Channel.GetTickets();
        }
    }
}
