using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace NortaZo
{
    public class UserInfo
    {
        public string FirstLanguageMnemonicId { get; set; }
    }

    public class UserSettings
    {
        public string LanguageId { get; set; }
        public string CurrentCompany { get; set; }
    }

    /// <summary>
    /// Client JSON del servizio Computi in Cloud: login, informazioni e impostazioni dell'utente,
    /// interrogazioni a pagine, raggruppatori e invio del computo. Le classi di richiesta e di
    /// risposta sono scelte dal chiamante, così la stessa sorgente serve anche a Computi_in_Cloud.
    /// </summary>
    public class Json_Codice
    {
        /// <summary>
        /// Se impostata, questa variabile d'ambiente sostituisce l'indirizzo del servizio
        /// (es. il servizio Cloud locale: http://localhost:8765/).
        /// </summary>
        public const string VariabileIndirizzo = "COMPUTI_IN_CLOUD_URL";

        private readonly HttpClient _client;

        public Json_Codice(string baseUrl, string languageId)
        {
            string indirizzo = Environment.GetEnvironmentVariable(VariabileIndirizzo);
            if (string.IsNullOrEmpty(indirizzo)) indirizzo = baseUrl;
            _client = new HttpClient() { BaseAddress = new Uri(indirizzo.TrimEnd('/') + "/") };
            if (!string.IsNullOrEmpty(languageId)) _client.DefaultRequestHeaders.TryAddWithoutValidation("Accept-Language", languageId);
        }

        /// <summary>
        /// False se il servizio rifiuta le credenziali; un errore di collegamento solleva un'eccezione.
        /// </summary>
        public async Task<bool> Login(int licence, string email, string password)
        {
            HttpResponseMessage risposta = await _client.PostAsync("api/login", Corpo(new { Licence = licence, Email = email, Password = password }));
            if (!risposta.IsSuccessStatusCode) return false;
            string token = JsonConvert.DeserializeObject<string>(await risposta.Content.ReadAsStringAsync());
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return true;
        }

        public UserInfo GetUserInfo()
        {
            return Invia<UserInfo>(HttpMethod.Get, "api/user/info", null);
        }

        public UserSettings GetUserSettings()
        {
            return Invia<UserSettings>(HttpMethod.Get, "api/user/settings", null);
        }

        /// <summary>
        /// Interrogazione a pagine (BodyRequest) che risponde con un DTO dell'entità richiesta.
        /// </summary>
        public T GetList<T>(object bodyRequest)
        {
            return Invia<T>(HttpMethod.Post, "api/query", bodyRequest);
        }

        /// <summary>
        /// Raggruppatori (BodyRequestRaggruppatori) che risponde con un DTO di ListaRaggruppatori.
        /// </summary>
        public T GetRaggruppatori<T>(object bodyRequestRaggruppatori)
        {
            return Invia<T>(HttpMethod.Post, "api/groupings", bodyRequestRaggruppatori);
        }

        /// <summary>
        /// Invia il computo (Estimation2Cpm) al preventivo indicato nelle sue opzioni.
        /// </summary>
        public bool SendEstimate(object estimation)
        {
            return Invia<bool>(HttpMethod.Post, "api/estimates", estimation);
        }

        private T Invia<T>(HttpMethod metodo, string percorso, object corpo)
        {
            // Task.Run evita lo stallo sul thread dell'interfaccia, che resta in attesa della risposta
            return Task.Run(async () =>
            {
                HttpRequestMessage richiesta = new HttpRequestMessage(metodo, percorso);
                if (corpo != null) richiesta.Content = Corpo(corpo);
                HttpResponseMessage risposta = await _client.SendAsync(richiesta);
                risposta.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<T>(await risposta.Content.ReadAsStringAsync());
            }).GetAwaiter().GetResult();
        }

        private static StringContent Corpo(object corpo)
        {
            return new StringContent(JsonConvert.SerializeObject(corpo), Encoding.UTF8, "application/json");
        }
    }
}
