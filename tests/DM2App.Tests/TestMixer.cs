using System;
using System.IO;
using System.Reflection;

namespace DM2App.Tests
{
    /// <summary>
    /// Helpers shared by the tests: the parameter file, and private members of the program's forms.
    /// </summary>
    static class TestMixer
    {
        public static string ParameterFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DM2App.xml"); }
        }

        /// <summary>
        /// Reads DM2App.xml again, as the first use in a new process does.
        /// </summary>
        public static AppParameters ReadAppParameters()
        {
            typeof(AppParameters).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return AppParameters.Instance;
        }
    }
}
