using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using cadhost;
using Xunit;

// The options are shared statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sydanix.tests
{
    public class HostTests
    {
        static readonly Dictionary<string, MethodInfo> commands = Host.Load(typeof(zzbdimad).Assembly.Location);

        /// <summary>Runs the typed lines in the host on the drawing: all that it printed, and the drawing printed at the end.</summary>
        internal static (string output, string drawing) Run(string drawing, string typed)
        {
            var output = new StringWriter();
            Host.Run(commands, new StringReader(drawing), new StringReader(typed), output);
            string printed = output.ToString();
            return (printed, printed.Substring(printed.LastIndexOf("Command: \n") + "Command: \n".Length));
        }

        [Fact]
        public void HostRegistersBothCommands()
        {
            Assert.Equal(new[] { "z-dimad", "z-tl" }, commands.Keys.OrderBy(name => name));
        }
    }
}
