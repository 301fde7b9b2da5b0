using System.Threading;
using RestSharp;
using Xunit;

namespace CommandMgr.Sdk
{
    public class CommandMgrTests
    {
        private const string Url = "http://localhost:5057/";

        static CommandMgrTests()
        {
            ThreadPool.QueueUserWorkItem(_ => CommandServer.Main(new[] { Url, "commands.json" }));
            // Blocks until a request gets any HTTP status back, so the listener is up before the
            // first test sends to it.
            SpinWait.SpinUntil(() => new RestClient(Url).Execute(new RestRequest()).StatusCode > 0);
        }

        [Fact]
        public void ListCommandsReturnsTheServersCommands()
        {
            var commands = new CommandMgr(Url).ListCommands();
            Assert.Equal(2, commands.Count);
            Assert.Equal("backup", commands[0].Name);
            Assert.Equal("Restart the service", commands[1].Descr);
        }

        [Fact]
        public void DequeueTakesOnlyWhatWasQueued()
        {
            var manager = new CommandMgr(Url);
            manager.Queue("backup");
            Assert.True(manager.Dequeue("backup"));
            // The first dequeue removed the only queued copy of the name, so a second one finds
            // nothing.
            Assert.False(manager.Dequeue("backup"));
        }
    }
}
