/*
 * NUnit tests that drive a set of contact checks through a WCF client channel. A one-time setup
 * opens one shared channel, and each test hands a call on it to RunTest. RunTest replaces the
 * channel whenever a call throws, so a failure does not leave a broken channel for later tests.
 * Teardown closes whatever channel is current at the end.
 */
using NUnit.Framework;
using System;
using System.Threading;

using ContactManager.Testing;
using System.ServiceModel;

namespace UnitTests
{
    [TestFixture]
    public class ContactManagerTests
    {
        /// <summary>
        /// Static and shared by every test in the fixture; RunTest may swap it for a new channel
        /// between tests.
        /// </summary>
        protected static IWCFConnection _proxy = null;
        
        [OneTimeSetUp]
        public void Setup()
        {
            _proxy = WCFConnection.GetClientProxy();

            Assert.NotNull(_proxy, "Unable to get WCF channel. Tests cannot be run. Make sure only 1 instance of your application is running.");
        }

        [OneTimeTearDown]
        public void TearDown()
        {
            // Errors while closing are ignored so teardown itself never fails, and the field is
            // cleared either way.
            try
            {
                if (_proxy != null)
                {
                    ((IClientChannel)_proxy).Close();
                    ((IDisposable)_proxy).Dispose();
                }
            }
            catch
            {
                //empty
            }
            finally
            {
                _proxy = null;
            }

            
        }

        [Test]
        public void TEST_Create_Contact()
        {
            RunTest(_proxy.TEST_Create_Contact);
        }

        [Test]
        public void TEST_Delete_Contact()
        {
            RunTest(_proxy.TEST_Delete_Contact);
        }

        [Test]
        public void TEST_Modify_Contact()
        {
            RunTest(_proxy.TEST_Modify_Contact);
        }

        [Test]
        public void TEST_Save_Contacts()
        {
            RunTest(_proxy.TEST_Save_Contacts);
        }

        [Test]
        public void A_Failed_Test_Leaves_A_Channel_For_The_Next()
        {
            // Assert.Throws matches the exact type, so this passes only because RunTest turns a
            // FaultException into a plain Exception; the next call then checks that the
            // replacement channel works.
            Assert.Throws<Exception>(() => RunTest(() => { throw new FaultException("Failed on purpose"); }));
            RunTest(_proxy.TEST_Create_Contact);

            // CommunicationException is not a FaultException, so it takes RunTest's second branch
            // and keeps its own type.
            Assert.Throws<CommunicationException>(() => RunTest(() => { throw new CommunicationException("Lost on purpose"); }));
            RunTest(_proxy.TEST_Create_Contact);
        }

        [Test]
        public void A_Test_On_A_Thread_Named_Before_Reports_Its_Own_Failure()
        {
            // In this process no ContactManager form is open, so the test itself fails.
            Exception thrown = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // This uses a fresh WCFConnection directly rather than the shared proxy.
                    new WCFConnection().TEST_Save_Contacts();
                }
                catch (Exception ex)
                {
                    thrown = ex;
                }
            });
            thread.Name = "Named by an earlier call";
            thread.Start();
            // Join makes sure the thread has finished, and its write to thrown is complete, before
            // the check below.
            thread.Join();

            Assert.IsInstanceOf<FaultException>(thrown);
        }

        public delegate void TestInvoker();

        /// <summary>
        /// FaultException must be caught before the general branch, because FaultException derives
        /// from CommunicationException and would otherwise land there.
        /// </summary>
        protected void RunTest(TestInvoker testToRun)
        {
            Exception exThrown = null;

            try
            {
                testToRun();
            }
            catch (FaultException ex)
            {
                // Only the message is kept; the fault's type and stack trace are not passed on.
                exThrown = new Exception(ex.Message);

                try
                {
                    if (_proxy != null)
                    {
                        ((IClientChannel)_proxy).Close();
                        ((IDisposable)_proxy).Dispose();
                    }
                }
                catch
                {
                    //empty
                }
                finally
                {
                    // A new channel for the later tests in this fixture.
                    _proxy = WCFConnection.GetClientProxy();
                }
                
            }
            catch (Exception ex)
            {
                // The channel may be faulted, so it is aborted and replaced, and the original
                // exception is rethrown as it was caught.
                ((IClientChannel)_proxy).Abort();
                _proxy = WCFConnection.GetClientProxy();
                exThrown = ex;
            }

            // Rethrown only after the channel has been replaced.
            if (exThrown != null)
                throw exThrown;
        }
    }
}
