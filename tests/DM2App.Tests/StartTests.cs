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
            TestMixer.ReadAppParameters();
            string Shown = null;
            TestMixer.AnswerDialogs(Message =>
            {
                Shown = TestMixer.MessageText(Message);
                Message.Close();
            });
            new TestMainForm().Dispose();
            Assert.Contains("Error reading parameter file: " + TestMixer.ParameterFile, Shown);

            string Error = string.Empty;
            Assert.False(TestMixer.ReadAppParameters().UsingDefaultParameters(ref Error));
            Assert.Equal(string.Empty, Error);
        }
    }
}
