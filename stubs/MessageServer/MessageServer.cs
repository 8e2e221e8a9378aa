/*
 * MessageServer.cs - stand-in for the remote message service
 *
 * Not part of the exam programs: the message client posts to a message
 * service at http://localhost:8080/MessageService that no program here
 * provides.  This stand-in hosts the client's own MessageService there,
 * so each message the client posts is shown on this console.
 */
namespace MessageServer
{
    using System;
    using System.ServiceModel;
    using MT2Q2;

    class MessageServer
    {
        static void Main(string[] args)
        {
            Uri uri = new Uri("http://localhost:8080/MessageService");
            ServiceHost serviceHost = new ServiceHost(typeof(MessageService), uri);
            serviceHost.AddServiceEndpoint(typeof(IMessageService), new BasicHttpBinding(), uri);
            serviceHost.Open();

            Console.Write("\n  message service stand-in at {0}", uri);
            Console.Write("\n  press key to terminate service\n");
            Console.ReadKey();
            serviceHost.Close();
        }
    }
}
