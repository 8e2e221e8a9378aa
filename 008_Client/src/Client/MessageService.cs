namespace MT2Q2

{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    // Message that the client and the services pass to each other
    [DataContract]
    public class SvcMsg
    {
        public enum Command { NONE }

        [DataMember] public Command cmd;
        [DataMember] public Uri src;
        [DataMember] public Uri dst;
        [DataMember] public string body;
    }

    [ServiceContract]
    public interface IMessageService
    {
        [OperationContract]
        void PostMessage(SvcMsg msg);
    }

    // Service that shows each message it receives
    public class MessageService : IMessageService
    {
        public void PostMessage(SvcMsg msg)
        {
            // The MessageClient test matches this exact text, including the NONE command name and
            // the line breaks, so any change here must match it.
            Console.Write("\n  received {0} from {1} to {2}", msg.cmd, msg.src, msg.dst);
            Console.Write("\n  body: {0}\n", msg.body);
        }
    }
}
