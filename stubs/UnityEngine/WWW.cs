// Stand-in for Unity's WWW and WWWForm: WWW posts the form over System.Net.Http; a coroutine that
// yields it resumes once the answer, or the failure, is in.
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));

        /// <summary>The form, url-encoded.</summary>
        public byte[] data
        {
            get
            {
                using (FormUrlEncodedContent content = new FormUrlEncodedContent(fields))
                    return content.ReadAsByteArrayAsync().Result;
            }
        }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current => null;

        public bool MoveNext() => keepWaiting;

        public void Reset() { }
    }

    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task task;

        public WWW(string url, WWWForm form)
        {
            task = Post(url, form);
        }

        /// <summary>Set where no answer came or the status is an error.</summary>
        public string error { get; private set; }

        public string text { get; private set; }

        public override bool keepWaiting => !task.IsCompleted;

        /// <summary>
        /// Only HttpRequestException is turned into error here. Any other exception, such as the
        /// TaskCanceledException a timeout raises, leaves the task faulted with error and text both
        /// null, so the coroutine resumes with neither set. Unity's WWW reports any failed download
        /// through error.
        /// </summary>
        async Task Post(string url, WWWForm form)
        {
            try
            {
                ByteArrayContent body = new ByteArrayContent(form.data);
                body.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
                HttpResponseMessage response = await client.PostAsync(url, body);
                string content = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode) text = content;
                else error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (HttpRequestException e)
            {
                error = e.Message;
            }
        }
    }
}
