using NUnit.Framework;
using System;

using ContactManager.Testing;
using System.ServiceModel;

namespace UnitTests
{
    [TestFixture]
    public class ContactManagerTests
    {
        /// <summary>
        /// The field is static, so every test in the fixture shares one channel.
        /// </summary>
        protected static IWCFConnection _proxy = null;
        
        [OneTimeSetUp]
        public void Setup()
        {
            _proxy = WCFConnection.GetClientProxy();

            // A null proxy fails the whole fixture, so no test runs.
            Assert.NotNull(_proxy, "Unable to get WCF channel. Tests cannot be run. Make sure only 1 instance of your application is running.");
        }

        [OneTimeTearDown]
        public void TearDown()
        {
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

        public delegate void TestInvoker();

        protected void RunTest(TestInvoker testToRun)
        {
            Exception exThrown = null;

            try
            {
                testToRun();
            }
            catch (FaultException ex)
            {
                // The fault is rewrapped as a plain Exception, so callers see only its message.
                // Any fault detail and the original type are lost.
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
                    // Nulling the field here means every later test in this fixture sees no
                    // channel, and TearDown then skips closing it.
                    _proxy = null;
                }
                
            }
            catch (Exception ex)
            {
                // The channel is dropped without being closed, and the original exception is
                // rethrown as it was caught.
                _proxy = null;
                exThrown = ex;
            }

            if (exThrown != null)
                throw exThrown;
        }
    }
}
