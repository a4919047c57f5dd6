// Stand-in for Unity's WWW and WWWForm, handed on to HttpClient: a real POST of the form's
// fields. `yield return www` waits in the coroutine until the answer is in.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> alanlar = new List<KeyValuePair<string, string>>();
        public void AddField(string ad, string deger) { alanlar.Add(new KeyValuePair<string, string>(ad, deger ?? string.Empty)); }
    }

    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient istemci = new HttpClient { Timeout = System.TimeSpan.FromSeconds(10) };
        readonly Task<string> istek;

        public WWW(string adres, WWWForm form)
        {
            istek = Gonder(adres, form);
        }

        static async Task<string> Gonder(string adres, WWWForm form)
        {
            try
            {
                HttpResponseMessage yanit = await istemci.PostAsync(adres, new FormUrlEncodedContent(form.alanlar)).ConfigureAwait(false);
                return await yanit.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            catch (System.Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                return string.Empty;
            }
        }

        public bool isDone { get { return istek.IsCompleted; } }
        public string text { get { return istek.IsCompleted ? istek.Result : string.Empty; } }

        /// <summary>While waiting, a frame lasts as long as a real one (1/60 s).</summary>
        public override bool keepWaiting { get { return !istek.Wait(16); } }
    }
}
