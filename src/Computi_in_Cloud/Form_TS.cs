using Computi_in_Cloud;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace Computi_in_Cloud
{
    /// <summary>
    /// Finestra principale: accede al Cloud con le credenziali ricevute dal programma ospite e
    /// mostra il listino (codice, descrizione, unità di misura, prezzo), filtrato come lo scrive
    /// Query.AddFilter. Una voce trascinata sul dialogo 'Misurazioni' porta tariffa, descrizione,
    /// unità di misura e prezzo nel formato letto da CaricaEpDrop.
    /// </summary>
    public partial class Form_TS : Form
    {
        public static int Credenziali_TS_Licenza = 0;
        public static string Credenziali_TS_E_Mail = "";
        public static string Credenziali_TS_Pw = "";

        private NortaZo.Json_Codice _Json;
        private List<Product> _Prodotti;
        private List<Unit> _Unita;
        private ProductFlatList _Listino;

        public Form_TS()
        {
            InitializeComponent();
        }

        private async void Form_TS_Load(object sender, EventArgs e)
        {
            // Ambiente scelto nel programma ospite (file "Computi in Cloud.cfg" accanto al programma)
            string Ambiente = "";
            string FileCloud = AppDomain.CurrentDomain.BaseDirectory + "Computi in Cloud.cfg";
            if (System.IO.File.Exists(FileCloud)) Ambiente = System.IO.File.ReadAllLines(FileCloud).FirstOrDefault();
            string Indirizzo = Ambiente == "CPM" ? "https://cpm.buildplatform.example" : "https://cpm.cloudestimates.example";
            try
            {
                _Json = new NortaZo.Json_Codice(Indirizzo, Kernel_Lingua.Lingua.Lingua_Listino);
                if (await _Json.Login(Credenziali_TS_Licenza, Credenziali_TS_E_Mail, Credenziali_TS_Pw) == false)
                {
                    MessageBox.Show(this, "Non è stato possibile accedere ai servizi Cloud con le credenziali ricevute.", Kernel_Lingua.Lingua.Str(1), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Close();
                    return;
                }
                Kernel_Lingua.Lingua.Lingua_Listino = _Json.GetUserInfo().FirstLanguageMnemonicId;
                LblUtente.Text = Credenziali_TS_E_Mail;
                CaricaListino();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Non è stato possibile collegarsi ai servizi Cloud.\n\n" + ex.Message, Kernel_Lingua.Lingua.Str(1), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Close();
            }
        }

        private void BtnCerca_Click(object sender, EventArgs e)
        {
            CaricaListino();
        }

        /// <summary>
        /// Legge dal Cloud voci, unità di misura e prezzi e mostra una riga per voce.
        /// </summary>
        private void CaricaListino()
        {
            Query Filtro = new Query();
            if (TxtFiltro.Text.Trim() != "") Filtro.AddFilter(TxtFiltro.Text.Trim());
            _Prodotti = Elenco<Product>("Product", Filtro);
            _Unita = Elenco<Unit>("Unit", null);
            _Listino = new ProductFlatList(_Prodotti, _Unita, Elenco<ProductPrice>("ProductPrice", null));
            GridListino.Rows.Clear();
            foreach (ProductFlat Voce in _Listino)
                GridListino.Rows.Add(Voce.Code, Voce.Description, Voce.UmCod, Voce.Price.ToString("N2"));
            LblStato.Text = _Listino.Count.ToString() + " voci";
        }

        private List<T> Elenco<T>(string EntityType, Query Filtro) where T : EntityBase
        {
            BodyRequest Richiesta = new BodyRequest()
            {
                EntityScope = new Entityscope() { EntityType = EntityType },
                Start = 0,
                PageLength = 1000,
                SortItems = new List<Sortitems>() { new Sortitems() { Property = "MnemonicId", Direction = 0 } },
                Query = Filtro
            };
            return _Json.GetList<DTO<T>>(Richiesta).Values[EntityType];
        }

        /// <summary>
        /// Testo trascinato per la riga indicata: la tariffa è "codice | listino", come la
        /// separa l'invio del computo (Estimation2Cpm), e il prezzo ha la virgola decimale.
        /// </summary>
        public string VoceTrascinata(int Riga)
        {
            ProductFlat Voce = _Listino[Riga];
            string Listino = _Unita.FirstOrDefault(u => u.UnitId == _Prodotti[Riga].UnitId)?.CatalogId;
            return "<SourceNome>Computi in Cloud</SourceNome>" + "<Tariffa>" + Voce.Code + " | " + Listino + "</Tariffa>" + "<DesRidotta>" + Voce.Description + "</DesRidotta>" + "<DesEstesa>" + Voce.Description + "</DesEstesa>" + "<DesBreve></DesBreve>" + "<UnMisura>" + Voce.UmCod + "</UnMisura>" + "<Prezzo1>" + Voce.Price.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(".", ",") + "</Prezzo1>" + "</PweDocumento>";
        }

        private void GridListino_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo Punto = GridListino.HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && Punto.RowIndex > -1)
                GridListino.DoDragDrop(VoceTrascinata(Punto.RowIndex), DragDropEffects.Copy);
        }
    }

    /// <summary>
    /// Voce del listino; CatalogPriceId e UnitId la legano al prezzo e all'unità di misura.
    /// </summary>
    public class Product : EntityBase
    {
        public string CompleteDescription { get; set; }
        public string CatalogPriceId { get; set; }
        public string UnitId { get; set; }
    }

    public class ProductPrice : EntityBase
    {
        public string ProductPriceId { get; set; }
        public float Price { get; set; }
    }

    /// <summary>
    /// Price-list unit; ProductFlatList matches a product's UnitId against UnitId here.
    /// </summary>
    public class Unit : EntityBase
    {
        public string UnitId { get; set; }
        public string CatalogId { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Resulted object from the Product and Prices for simplify unserialization in the client
    /// </summary>
    public class ProductFlat
    {
        /// <summary>
        /// The three sources are held by reference and read on every property get, so later changes
        /// to them show through.
        /// </summary>
        private Product _product;
        private ProductPrice _price;
        private Unit _unit;

        public ProductFlat(Product product, Unit unit, ProductPrice price)
        {
            this._product = product;
            this._unit = unit;
            this._price = price;
        }

        public string Code
        {
            get { return _product.MnemonicId; }
        }
        public string Description
        {
            get { return _product.CompleteDescription; }
        }
        public string UmCod
        {
            // No matching unit leaves this null rather than throwing.
            get { return _unit?.MnemonicId; }
        }
        public string UmDes
        {
            get { return _unit?.Description; }
        }
        public float Price
        {
            get
            {
                // No matching price reads as 0, so a zero price can mean either a missing price or
                // a real price of 0.
                return _price == null ? 0 : _price.Price;
            }
        }
    }
    /// <summary>
    /// One flat entry per product, in product order. Unmatched units or prices become null parts,
    /// never skipped rows.
    /// </summary>
    public class ProductFlatList : List<ProductFlat>
    {
        public ProductFlatList(List<Product> products, List<Unit> units, List<ProductPrice> prices)
        {
            foreach (var prod in products)
            {
                // FirstOrDefault takes the first match only, so duplicate ids in the price or unit
                // lists silently use the first one. Each product scans both lists in full.
                var price = prices.FirstOrDefault(p => p.ProductPriceId == prod.CatalogPriceId);
                var unit = units.FirstOrDefault(u => u.UnitId == prod.UnitId);

                var pr = new ProductFlat(prod, unit, price);
                this.Add(pr);
            }
        }
    }

    /// <summary>
    /// Fields shared by every entity read from the service, so the generic DTOs can constrain on
    /// this type.
    /// </summary>
    public abstract class EntityBase
    {
        public string MnemonicId { get; set; }
        public string Key { get; set; }
        public string RowVersion { get; set; }
        public string LanguageId { get; set; }
        public string EntityState { get; set; }
    }

    /// <summary>
    /// Data Transfer Object
    /// <typeparam name="T"></typeparam>
    /// </summary>
    public class DTO<T> where T : EntityBase
    {
        /// <summary>
        /// Page of results keyed by entity type. Count and Start describe the paging window.
        /// </summary>
        public Dictionary<string, List<T>> Values { get; set; }
        public int Count { get; set; }
        public int Start { get; set; }
        public string EntityType { get; set; }
    }

    /// <summary>
    /// The DTO for complex queries (dictionary of objects but explicit the type of the object in the value)
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DTOComplex<T> where T : EntityBase
    {

        public Dictionary<string, List<Newtonsoft.Json.Linq.JObject>> Values { get; set; }
        public int Count { get; set; }
        public int Start { get; set; }
        public string EntityType { get; set; }

        /// <summary>
        /// Rebuilt on each read: converts the JObjects stored under EntityType into T. Throws if
        /// Values has no entry for EntityType.
        /// </summary>
        public List<T> Data
        {
            get {
                var p = Values[EntityType];
                List<T> retData = new List<T>();
                // ToObject maps by property name, so JSON fields missing from T are dropped and
                // absent ones keep defaults.
                p.ToList().ForEach(item => retData.Add(item.ToObject<T>()));
                return retData; }
        }
    }

}
