// Stand-in for the host program's session library CIA_CSS (not available here): only the members SelmeLin calls.
namespace CIA_CSS
{
    public interface ICSS_Session
    {
        int SessionID { get; }
        string CallRPCStr(string rpcName, object[] parameters);
        void EventFireLocal(string eventName, string data);
    }
}
