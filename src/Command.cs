/*
 * Holds one command's Name and Descr, as read from the Commands JSON list.
 */
namespace CommandMgr.Sdk
{
    public class Command
    {
        public string Name { get; set; }
        public string Descr { get; set; }
    }
}
