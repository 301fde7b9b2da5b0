/*
 * Calls an HTTP command service through one RestClient built from the base URL given to the
 * constructor. Commands are queued with POST and dequeued with GET on CommandQueue/{name}, and the
 * full list comes from Commands.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using System.Web.Script.Serialization;

namespace CommandMgr.Sdk
{
    public class CommandMgr
    {
        private string _apiUrl;
        private RestClient client;

        public CommandMgr(string apiUrl)
        {
            _apiUrl = apiUrl;
            client = new RestClient(_apiUrl);
        }

        public bool Dequeue(string commandName)
        {
            RestRequest request = new RestRequest("CommandQueue/{id}", Method.GET);
            request.RequestFormat = DataFormat.Json;
            request.AddUrlSegment("id", commandName);
            var raw = client.Execute(request);
            // Only a body of exactly the text true counts as dequeued, so any other body, such as
            // "True", gives false.
            var result = raw.Content.Equals("true");
            return result;
        }

        public void Queue(string commandName)
        {
            RestRequest request = new RestRequest("CommandQueue/{id}", Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddUrlSegment("id", commandName);
            // The response is discarded, so the caller gets no sign of whether the server accepted
            // the command.
            client.Execute(request);
        }

        public List<Command> ListCommands()
        {
            RestRequest request = new RestRequest("Commands", Method.GET);
            request.RequestFormat = DataFormat.Json;
            var raw = client.Execute(request);
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Expects a JSON array of objects whose Name and Descr keys fill the Command
            // properties.
            List<Command> result = serializer.Deserialize<List<Command>>(raw.Content);
            return result;
        }
    }
}
