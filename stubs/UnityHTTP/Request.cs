// Stand-in for the UnityHTTP plug-in (HTTP.Request, HTTP.Response), handing on to System.Net.Http:
// only the members that the game's scripts call.
using System;
using System.Collections;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace HTTP
{
    public class Request
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        readonly string method;
        readonly string uri;
        readonly UnityEngine.WWWForm form;

        public Request(string method, string uri)
        {
            this.method = method;
            this.uri = uri;
        }

        /// <summary>A form POST.</summary>
        public Request(string uri, UnityEngine.WWWForm form)
        {
            this.method = "POST";
            this.uri = uri;
            this.form = form;
        }

        /// <summary>Set where no answer came.</summary>
        public Exception exception { get; private set; }

        public Response response { get; private set; }

        /// <summary>Makes the request; a coroutine that yields the result resumes once it is done.</summary>
        public IEnumerator Send()
        {
            Task task = Run();
            while (!task.IsCompleted)
            {
                yield return null;
            }
        }

        async Task Run()
        {
            try
            {
                HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(method), uri);
                if (form != null)
                {
                    message.Content = new ByteArrayContent(form.data);
                    message.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                }
                HttpResponseMessage answer = await client.SendAsync(message);
                response = new Response((int)answer.StatusCode, await answer.Content.ReadAsStringAsync());
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                exception = e;
            }
        }
    }

    public class Response
    {
        public Response(int status, string text)
        {
            this.status = status;
            Text = text;
        }

        public int status { get; }

        public string Text { get; }
    }
}
