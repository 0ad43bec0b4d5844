/*
 * xUnit tests that capture console output to check Command.Execute: hex input is decoded with
 * backslashes doubled, and a non-hex pair throws FormatException with nothing written.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Send
{
    public class CommandTests
    {
        private readonly StringWriter output = new StringWriter();

        /// <summary>
        /// xUnit creates a new instance for each test, so each test redirects the console to its
        /// own empty writer.
        /// </summary>
        public CommandTests()
        {
            Console.SetOut(output);
        }
        [Fact]
        public void ExecuteDecodesHexAndDoublesBackslashes()
        {
            // BitConverter.ToString yields dash-separated uppercase pairs, e.g. "lo" becomes
            // "6C-6F", then "6C6F".
            string hex = BitConverter.ToString(Encoding.ASCII.GetBytes("loadMaxFile @\"D:\\models\\chair.max\"")).Replace("-", "");
            Command.Execute(hex);
            Assert.Equal("loadMaxFile @\"D:\\\\models\\\\chair.max\"" + Environment.NewLine, output.ToString());
        }
        [Fact]
        public void ExecuteRejectsPairThatIsNotHex()
        {
            // "6Z" is not a valid hex pair.
            Assert.Throws<FormatException>(() => Command.Execute("6C6Z"));
            Assert.Equal("", output.ToString());
        }
    }
}
