/*
 * Runs a peer that hosts its own message service on port 8081 and sends one message to a service
 * on port 8080. Main opens the local host first, then builds a proxy over a basic HTTP binding and
 * posts a message whose source names the local endpoint and whose destination names the remote
 * one.
 */
namespace MT2Q2

{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using Utilities;

    class MessageClient
    {
        static IMessageService CreateClientChannel(string url)
        {
            BasicHttpBinding binding = new BasicHttpBinding();

            // Create a channel to the message service
            EndpointAddress endpointAddress = new EndpointAddress(url);
            ChannelFactory<IMessageService> channelFactory = new ChannelFactory<IMessageService>(binding, endpointAddress);
            // The returned proxy is opened implicitly on its first call, so an unreachable address
            // only fails at PostMessage.
            return channelFactory.CreateChannel();
        }
        static ServiceHost CreateServiceChannel(string url)
        {
            BasicHttpBinding binding = new BasicHttpBinding();

            // Create a service channel for the message service
            Uri uri = new Uri(url);
            Type serviceType = typeof(MessageService);
            ServiceHost serviceHost = new ServiceHost(serviceType, uri);
            // The endpoint listens at the base address itself, using the same binding type as the
            // client side.
            serviceHost.AddServiceEndpoint(typeof(IMessageService), binding, uri);
            return serviceHost;
        }
        static void Main(string[] args)
        {
            // Start the local message service
            Extensions.Title("Starting Message Service on Client", '=', true);
            ServiceHost serviceHost = CreateServiceChannel("http://localhost:8081/MessageService");
            // Opened before posting so the local endpoint is already listening when the message
            // goes out.
            serviceHost.Open();

            // Create a channel to the message service
            IMessageService channel = CreateClientChannel("http://localhost:8080/MessageService");

            // Create a message and send a message on the channel
            SvcMsg msg = new SvcMsg();
            msg.cmd = SvcMsg.Command.NONE;
            msg.src = new Uri("http://localhost:8081/MessageService");
            msg.dst = new Uri("http://localhost:8080/MessageService");
            msg.body = "body";
            channel.PostMessage(msg);

            Console.Write("\n  press key to terminate service");
            // Keeps the process, and with it the local host, alive until a key is pressed.
            Console.ReadKey();
            Console.Write("\n");
        }
    }
}
