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
