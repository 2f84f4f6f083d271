/*
 * Hosts the GUI tests as a WCF service over net.tcp so another process can run them inside the
 * application. Initialize opens the host at TcpBaseAddress. A client built by GetClientProxy calls
 * an operation, which creates a new ContactManagerTests and passes the chosen test to RunTest.
 * RunTest logs the outcome and converts any exception, including NUnit assert failures, into a
 * FaultException that carries the message and stack trace back to the caller.
 */
using System;
using System.Windows;

using System.ServiceModel;
using System.Threading;
using System.Security.Permissions;

using System.Windows.Automation;

using System.ServiceModel.Channels;
using NUnit.Framework;
using System.Windows.Forms;

namespace ContactManager.Testing
{
    //It contains the methods that are called by the test classes to test the GUI.
    [ServiceContract]
    public interface IWCFConnection
    {
        [OperationContract]
        void TEST_Create_Contact();

        [OperationContract]
        void TEST_Delete_Contact();

        [OperationContract]
        void TEST_Modify_Contact();

        [OperationContract]
        void TEST_Save_Contacts();
    }
        
    /// <summary>
    /// Calls are not marshalled onto the UI thread's synchronization context, so tests can block
    /// and poll while the UI thread keeps handling the forms.
    /// </summary>
    [ServiceBehavior(UseSynchronizationContext = false)]
    public class WCFConnection : IWCFConnection
    {
        /// <summary>
        /// Host and client both build their address from this constant, so the port is fixed on
        /// both sides.
        /// </summary>
        public const string TcpBaseAddress = "net.tcp://localhost:3893/ContactManagerWCFConnection";
        private ServiceHost _serviceHost = null;

        /// <summary>
        /// A new test object per call keeps no state between operations.
        /// </summary>
        public void TEST_Create_Contact()
        {
            ContactManagerTests tests = new ContactManagerTests();
            this.RunTest(tests.TEST_Create_Contact);
        }

        public void TEST_Delete_Contact()
        {
            ContactManagerTests tests = new ContactManagerTests();
            this.RunTest(tests.TEST_Delete_Contact);
        }

        public void TEST_Modify_Contact()
        {
            ContactManagerTests tests = new ContactManagerTests();
            this.RunTest(tests.TEST_Modify_Contact);
        }

        public void TEST_Save_Contacts()
        {
            ContactManagerTests tests = new ContactManagerTests();
            this.RunTest(tests.TEST_Save_Contacts);
        }

        private void RunTest(MethodInvoker method)
        {
            // Setting a thread name twice throws, and a pooled thread may keep the name an earlier
            // call gave it.
            if (System.Threading.Thread.CurrentThread.Name == null)
                System.Threading.Thread.CurrentThread.Name = "UITestThread";

            try
            {
                method();
                System.Diagnostics.Trace.WriteLine("**************** SUCCESS - TEST COMPLETED ****************");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("**************** ERROR - TEST FAILED ****************{0}{1}", Environment.NewLine, ex.Message));
                throw new System.ServiceModel.FaultException(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        public void Initialize()
        {
            Uri baseAddress = new Uri(TcpBaseAddress);

            // The host is given the type, not this instance, so WCF creates its own WCFConnection
            // objects for incoming calls.
            _serviceHost = new ServiceHost(typeof(WCFConnection), new Uri[] { baseAddress });
            _serviceHost.AddServiceEndpoint(typeof(IWCFConnection), new NetTcpBinding(), baseAddress);
        
            _serviceHost.Open();
        }

        public static IWCFConnection GetClientProxy()
        {
            EndpointAddress serviceAddress = new EndpointAddress(new Uri(TcpBaseAddress));
            NetTcpBinding binding = new NetTcpBinding();
            // TimeSpan(0, 10, 0) is ten minutes, leaving room for tests whose steps each wait up
            // to 10 s or, for dialogs, 60 s.
            binding.OpenTimeout = new TimeSpan(0, 10, 0);
            binding.CloseTimeout = new TimeSpan(0, 10, 0);
            binding.SendTimeout = new TimeSpan(0, 10, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 10, 0);
            ChannelFactory<IWCFConnection> factory = new ChannelFactory<IWCFConnection>(binding, serviceAddress);
            IWCFConnection result = factory.CreateChannel();
            ((IContextChannel)result).OperationTimeout = new TimeSpan(0, 10, 0);
            return result;
        }
    }
}
