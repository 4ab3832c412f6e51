/*
 * Checks a first start with no parameter file: the form's message box must name the file, and the
 * file left behind must then read back without defaults, even while held open for reading.
 */
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DM2App.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartSaysWhyItTakesDefaultsAndWritesThemForLaterStarts()
        {
            System.IO.File.Delete(TestMixer.ParameterFile);
            // Clears the cached instance so the missing file is read now.
            TestMixer.ReadAppParameters();
            string Shown = null;
            // Records and closes the first modal dialog; otherwise constructing the form would
            // block on it.
            TestMixer.AnswerDialogs(Message =>
            {
                Shown = TestMixer.MessageText(Message);
                Message.Close();
            });
            new TestMainForm().Dispose();
            Assert.Contains("Error reading parameter file: " + TestMixer.ParameterFile, Shown);

            // Read too while a reader that shares reading alone holds it, as a read-only file is.
            string Error = string.Empty;
            // FileShare.Read makes any reopen requesting write access fail.
            using (new FileStream(TestMixer.ParameterFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.False(TestMixer.ReadAppParameters().UsingDefaultParameters(ref Error));
            Assert.Equal(string.Empty, Error);
        }
    }
}
