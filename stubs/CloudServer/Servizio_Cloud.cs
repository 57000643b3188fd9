// Stand-in of the cloud estimating service that NortaZo.Json_Codice talks to: a loopback HTTP
// server (HttpListener) answering from the JSON files of its data folder (accounts, entities by
// type) and keeping every uploaded estimate in that folder. Paths are this project's choice.
//   POST api/login        {Licence, Email, Password} -> token (string) | 401
//   GET  api/user/info    -> UserInfo of the signed-in account
//   GET  api/user/settings-> UserSettings of the signed-in account
//   POST api/query        BodyRequest -> {Values:{<EntityType>:[..]}, Count, Start, EntityType}
//   POST api/groupings    BodyRequestRaggruppatori -> same envelope
//   POST api/estimates    Estimation2Cpm -> true, stored as Computi/<ProjectId>_<EstimateId>_<n>.json
// Every call but the login needs "Authorization: Bearer <token>".
// Start by hand: CloudServer.exe [port] [data folder]  (defaults 8765, the Dati folder beside it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public class Servizio_Cloud
    {
        private readonly string _dati;
        private readonly Dictionary<string, JObject> _sessioni = new Dictionary<string, JObject>();
        private readonly object _blocco = new object();
        private HttpListener _listener;

        /// <summary>"<e-mail> <path> [<entity type>]" of every call of a signed-in account (lock it to read).</summary>
        public readonly List<string> Chiamate = new List<string>();

        /// <summary>Base address the clients use, e.g. http://localhost:8765/ (set by Avvia).</summary>
        public string Indirizzo { get; private set; }

        public Servizio_Cloud(string cartellaDati)
        {
            _dati = cartellaDati;
        }

        /// <summary>Starts listening on the loopback; port 0 takes a free one.</summary>
        public string Avvia(int porta = 0)
        {
            if (porta == 0)
            {
                TcpListener libero = new TcpListener(IPAddress.Loopback, 0);
                libero.Start();
                porta = ((IPEndPoint)libero.LocalEndpoint).Port;
                libero.Stop();
            }
            Indirizzo = "http://localhost:" + porta + "/";
            _listener = new HttpListener();
            _listener.Prefixes.Add(Indirizzo);
            _listener.Start();
            new Thread(Ascolta) { IsBackground = true }.Start();
            return Indirizzo;
        }

        public void Ferma()
        {
            _listener.Close();
        }

        private void Ascolta()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext contesto;
                try { contesto = _listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Rispondi(contesto));
            }
        }

        private void Rispondi(HttpListenerContext contesto)
        {
            int stato = 200;
            object risposta;
            try
            {
                string corpo = new StreamReader(contesto.Request.InputStream, Encoding.UTF8).ReadToEnd();
                JObject richiesta = corpo.Trim() == "" ? new JObject() : JObject.Parse(corpo);
                string percorso = contesto.Request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
                if (percorso == "api/login")
                {
                    risposta = Login(richiesta);
                    if (risposta == null) stato = 401;
                }
                else
                {
                    JObject utente = Utente(contesto.Request.Headers["Authorization"]);
                    if (utente != null) lock (Chiamate) Chiamate.Add(utente["Email"] + " " + percorso + " " + richiesta.SelectTokens("$..EntityType").FirstOrDefault());
                    if (utente == null) { stato = 401; risposta = "Sign in first"; }
                    else if (percorso == "api/user/info") risposta = new JObject { ["FirstLanguageMnemonicId"] = utente["FirstLanguageMnemonicId"] };
                    else if (percorso == "api/user/settings") risposta = new JObject { ["LanguageId"] = utente["LanguageId"], ["CurrentCompany"] = utente["CurrentCompany"] };
                    else if (percorso == "api/query") risposta = Interroga((JObject)richiesta["EntityScope"], richiesta);
                    else if (percorso == "api/groupings") risposta = Interroga((JObject)richiesta["EntityScopeRaggruppatori"], richiesta);
                    else if (percorso == "api/estimates") risposta = Salva_Computo(richiesta);
                    else { stato = 404; risposta = "Unknown path " + percorso; }
                }
            }
            catch (Exception ex)
            {
                stato = 400;
                risposta = ex.Message;
            }
            byte[] uscita = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(risposta));
            contesto.Response.StatusCode = stato;
            contesto.Response.ContentType = "application/json; charset=utf-8";
            contesto.Response.ContentLength64 = uscita.Length;
            contesto.Response.OutputStream.Write(uscita, 0, uscita.Length);
            contesto.Response.Close();
        }

        /// <summary>The account whose licence, e-mail (any case) and password all match gets a new token.</summary>
        private string Login(JObject richiesta)
        {
            JObject account = Leggi("Accounts").Cast<JObject>().FirstOrDefault(a =>
                (int)a["Licence"] == (int?)richiesta["Licence"] &&
                string.Equals((string)a["Email"], (string)richiesta["Email"], StringComparison.OrdinalIgnoreCase) &&
                (string)a["Password"] == (string)richiesta["Password"]);
            if (account == null) return null;
            string token = Guid.NewGuid().ToString("N");
            lock (_blocco) _sessioni[token] = account;
            return token;
        }

        private JObject Utente(string autorizzazione)
        {
            if (autorizzazione == null || !autorizzazione.StartsWith("Bearer ")) return null;
            lock (_blocco)
            {
                JObject account;
                return _sessioni.TryGetValue(autorizzazione.Substring(7).Trim(), out account) ? account : null;
            }
        }

        /// <summary>
        /// Entities of the scope's type (file Dati/<EntityType>.json), limited to the scope's
        /// ParentKey when given, filtered by Query.QueryItems, sorted by SortItems and paged by
        /// Start and PageLength (0 = all). Count is the number before paging.
        /// </summary>
        private JObject Interroga(JObject ambito, JObject richiesta)
        {
            string tipo = (string)ambito["EntityType"];
            string padre = (string)ambito["ParentKey"];
            IEnumerable<JObject> voci = Leggi(tipo).Cast<JObject>();
            if (!string.IsNullOrEmpty(padre)) voci = voci.Where(v => (string)v["ParentKey"] == padre);
            string filtro = (string)richiesta.SelectToken("Query.QueryItems");
            if (!string.IsNullOrEmpty(filtro)) voci = voci.Where(v => Soddisfa(v, tipo, filtro));
            JArray ordini = richiesta["SortItems"] as JArray;
            if (ordini != null)
            {
                foreach (JObject ordine in ordini.Reverse())
                {
                    string campo = (string)ordine["Property"];
                    voci = (int?)ordine["Direction"] == 1
                        ? voci.OrderByDescending(v => (string)v[campo], StringComparer.OrdinalIgnoreCase)
                        : voci.OrderBy(v => (string)v[campo], StringComparer.OrdinalIgnoreCase);
                }
            }
            List<JObject> tutte = voci.ToList();
            int inizio = (int?)richiesta["Start"] ?? 0;
            int lunghezza = (int?)richiesta["PageLength"] ?? 0;
            IEnumerable<JObject> pagina = tutte.Skip(inizio);
            if (lunghezza > 0) pagina = pagina.Take(lunghezza);
            return new JObject
            {
                ["Values"] = new JObject { [tipo] = new JArray(pagina) },
                ["Count"] = tutte.Count,
                ["Start"] = inizio,
                ["EntityType"] = tipo
            };
        }

        /// <summary>
        /// QueryItems as Query.AddFilter writes them: terms Contains([<Type>_<Field>], '<text>')
        /// (quotes doubled inside the text, case ignored) joined by Or / And, left to right.
        /// </summary>
        private static bool Soddisfa(JObject voce, string tipo, string filtro)
        {
            bool? esito = null;
            string legame = "Or";
            foreach (Match m in Regex.Matches(filtro, @"(?:^|\s(Or|And)\s)\s*Contains\(\[(\w+)\],\s*'((?:[^']|'')*)'\)", RegexOptions.IgnoreCase))
            {
                if (m.Groups[1].Success) legame = m.Groups[1].Value;
                string campo = m.Groups[2].Value;
                if (campo.StartsWith(tipo + "_", StringComparison.OrdinalIgnoreCase)) campo = campo.Substring(tipo.Length + 1);
                string testo = m.Groups[3].Value.Replace("''", "'");
                bool vero = ((string)voce[campo] ?? "").IndexOf(testo, StringComparison.OrdinalIgnoreCase) > -1;
                esito = esito == null ? vero : legame.Equals("And", StringComparison.OrdinalIgnoreCase) ? esito.Value && vero : esito.Value || vero;
            }
            if (esito == null) throw new ArgumentException("Query not understood: " + filtro);
            return esito.Value;
        }

        /// <summary>Keeps the estimate when its project and estimate exist.</summary>
        private bool Salva_Computo(JObject computo)
        {
            string progetto = (string)computo.SelectToken("Options.ProjectId");
            string preventivo = (string)computo.SelectToken("Options.EstimateId");
            if (!Leggi("ListaProgetti").Any(p => (string)p["ProjectId"] == progetto))
                throw new ArgumentException("Unknown project " + progetto);
            if (!Leggi("ListaPreventivi").Any(p => (string)p["EstimateId"] == preventivo && (string)p["ParentKey"] == progetto))
                throw new ArgumentException("Unknown estimate " + preventivo);
            string cartella = Path.Combine(_dati, "Computi");
            Directory.CreateDirectory(cartella);
            lock (_blocco)
            {
                int n = Directory.GetFiles(cartella, progetto + "_" + preventivo + "_*.json").Length + 1;
                File.WriteAllText(Path.Combine(cartella, progetto + "_" + preventivo + "_" + n + ".json"), computo.ToString());
            }
            return true;
        }

        private JArray Leggi(string tipo)
        {
            string file = Path.Combine(_dati, tipo + ".json");
            if (!File.Exists(file)) throw new ArgumentException("Unknown entity type " + tipo);
            return JArray.Parse(File.ReadAllText(file));
        }

        public static void Main(string[] args)
        {
            string dati = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dati");
            Servizio_Cloud servizio = new Servizio_Cloud(dati);
            Console.WriteLine("Cloud stand-in at " + servizio.Avvia(args.Length > 0 ? int.Parse(args[0]) : 8765) + " data " + dati);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
