// Stand-in for the host program's session library CIA_CSS (not available here): one session, for the example and the tests.
using System;
using System.Collections.Generic;

namespace CIA_CSS
{
    public class CSS_Session : ICSS_Session
    {
        private static int lastSessionID;

        public CSS_Session()
        {
            SessionID = System.Threading.Interlocked.Increment(ref lastSessionID);
            Token = "XUS-" + SessionID + "-" + Guid.NewGuid().ToString("N");
        }

        public int SessionID { get; private set; }

        /// <summary>The token "XUS GET TOKEN" answers (a sign-in stand-in); an empty one is refused by the server.</summary>
        public string Token { get; set; }

        /// <summary>Every event fired on this session, in order: event name and data.</summary>
        public List<KeyValuePair<string, string>> FiredEvents = new List<KeyValuePair<string, string>>();

        /// <summary>Raised for each event fired on this session: event name and data.</summary>
        public event Action<string, string> LocalEvent;

        public string CallRPCStr(string rpcName, object[] parameters)
        {
            if (rpcName == "XUS GET TOKEN")
                return Token;
            throw new ArgumentException("Unknown RPC " + rpcName);
        }

        public void EventFireLocal(string eventName, string data)
        {
            lock (FiredEvents)
                FiredEvents.Add(new KeyValuePair<string, string>(eventName, data));
            Action<string, string> handler = LocalEvent;
            if (handler != null)
                handler(eventName, data);
        }
    }
}
