/*
 * Prints every command's name and description, queues the second argument as a name, then prints
 * the result of dequeuing that name twice in a row.
 */
using System;

namespace CommandMgr.Sdk
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var manager = new CommandMgr(args[0]);
            foreach (var command in manager.ListCommands())
            {
                Console.WriteLine(command.Name + ": " + command.Descr);
            }
            manager.Queue(args[1]);
            Console.WriteLine(manager.Dequeue(args[1]));
            Console.WriteLine(manager.Dequeue(args[1]));
        }
    }
}
