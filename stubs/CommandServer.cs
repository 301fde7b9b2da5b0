// Stand-in for the command server: serves a JSON data file's commands, queues names in memory.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace CommandMgr.Sdk
{
    public class CommandServer
    {
        public static void Main(string[] args)
        {
            var queue = new List<string>();
            var listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            while (true)
            {
                var context = listener.GetContext();
                var path = context.Request.Url.LocalPath;
                var name = Path.GetFileName(path);
                var answer = "";
                if (!path.EndsWith("/CommandQueue/" + name))
                {
                    answer = name == "Commands" ? File.ReadAllText(args[1]) : "";
                }
                else if (context.Request.HttpMethod == "POST")
                {
                    queue.Add(name);
                }
                else
                {
                    answer = queue.Remove(name) ? "true" : "false";
                }
                context.Response.Close(Encoding.UTF8.GetBytes(answer), false);
            }
        }
    }
}
