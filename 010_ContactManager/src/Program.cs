using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ContactManager
{
    public static class Program
    {
        private const string TestingDllName = "ContactManager.Testing.dll";
        private const string TestingInitializationType = "ContactManager.Testing.AppTestingDLLInitialization";

        /// <summary>
        /// The main form, which the testing DLL brings to the front before each test.
        /// </summary>
        public static ContactManagerForm ContactManagerForm { get; private set; }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ContactManagerForm = new ContactManagerForm();

            // The testing DLL opens its WCF test host when its initialization class is first
            // created; it is loaded only when it stands beside the program.
            string testingDll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, TestingDllName);
            if (File.Exists(testingDll))
            {
                Activator.CreateInstance(Assembly.LoadFrom(testingDll).GetType(TestingInitializationType, true));
            }

            Application.Run(ContactManagerForm);
        }
    }
}
