// Stand-in of NorthwindBackEnd.svc, the ADO.NET Data Service over the Northwind model that the
// app reads and writes through System.Data.Services.Client. It serves, in Atom, only the requests
// that the app sends: reading CategorySet and SupplierSet, reading a category's products with
// $expand, MERGE of a product, PUT of a product's $links/Supplier and DELETE of a product. Its data
// comes from Northwind.xml beside it and its changes last for the process's life.
// Usage: NorthwindService.exe PREFIX, for example http://127.0.0.1:8080/, which serves
// PREFIXNorthwindBackEnd.svc/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace NorthwindService
{
    public class DataService : IDisposable
    {
        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        private static readonly XNamespace D = "http://schemas.microsoft.com/ado/2007/08/dataservices";
        private static readonly XNamespace M = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";

        // Each type's properties in order, with its Edm type where it is not a string. The key is
        // the type's name with "ID".
        private static readonly Dictionary<string, string[]> Properties = new Dictionary<string, string[]>
        {
            { "Category", new[] { "CategoryID Edm.Int32", "CategoryName", "Description", "Picture Edm.Binary" } },
            { "Product", new[] { "ProductID Edm.Int32", "ProductName", "QuantityPerUnit", "UnitPrice Edm.Decimal",
                "UnitsInStock Edm.Int16", "UnitsOnOrder Edm.Int16", "ReorderLevel Edm.Int16", "Discontinued Edm.Boolean" } },
            { "Supplier", new[] { "SupplierID Edm.Int32", "CompanyName", "ContactName", "ContactTitle", "Address",
                "City", "Region", "PostalCode", "Country", "Phone", "Fax", "HomePage" } },
        };

        // The links to one entity that each type has; the data holds the linked key under the
        // link's name with "ID".
        private static readonly Dictionary<string, string[]> Links = new Dictionary<string, string[]>
        {
            { "Category", new string[0] },
            { "Product", new[] { "Category", "Supplier" } },
            { "Supplier", new string[0] },
        };

        // Set(key), Set(key)/Products() or Set(key)/$links/Link; the key and the rest are optional.
        private static readonly Regex PathPattern =
            new Regex(@"^(\w+)Set(?:\((\d+)\)(?:/(\$links/)?(\w+)(?:\(\))?)?)?$");

        private readonly HttpListener listener = new HttpListener();
        private readonly string servicePath;
        private readonly XElement data;

        public DataService(string prefix)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            data = XElement.Load(Path.Combine(folder, "Northwind.xml"));
            servicePath = new Uri(prefix).AbsolutePath + "NorthwindBackEnd.svc/";
            listener.Prefixes.Add(prefix);
            listener.Start();
        }

        public static void Main(string[] args)
        {
            using (DataService service = new DataService(args[0]))
            {
                Console.WriteLine("Serving " + args[0] + "NorthwindBackEnd.svc/");
                while (true)
                    service.HandleRequest();
            }
        }

        /// <summary>
        /// Waits for one request and answers it.
        /// </summary>
        public void HandleRequest()
        {
            HttpListenerContext context = listener.GetContext();
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            // Only $expand is read from the query; options such as $filter, $orderby or $top are
            // ignored here, unlike a real ADO.NET Data Service, which applies them.
            Match match = PathPattern.Match(path.StartsWith(servicePath) ? path.Substring(servicePath.Length) : path);
            string type = match.Groups[1].Value;
            XElement entity = match.Groups[2].Success ? Find(type, match.Groups[2].Value) : null;
            string navigation = match.Groups[4].Value;
            bool isLink = match.Groups[3].Success;

            response.StatusCode = 204;
            // The service root and $metadata get 404 here, while a real ADO.NET Data Service
            // answers them with the service document and the model's metadata.
            if (!match.Success || !Properties.ContainsKey(type) || (match.Groups[2].Success && entity == null))
                response.StatusCode = 404;
            else if (request.HttpMethod == "GET" && entity == null)
                Write(response, Feed(request, data.Elements(type), type + "Set"));
            else if (request.HttpMethod == "GET" && navigation == "Products" && !isLink && Links["Product"].Contains(type))
                Write(response, Feed(request, data.Elements("Product").Where(p => (string)p.Attribute(type + "ID") == match.Groups[2].Value),
                    path.Substring(servicePath.Length)));
            else if (request.HttpMethod == "MERGE" && navigation == "")
                Merge(entity, XElement.Load(request.InputStream));
            else if (request.HttpMethod == "PUT" && isLink && Links[type].Contains(navigation))
                entity.SetAttributeValue(navigation + "ID", Regex.Match(XElement.Load(request.InputStream).Value, @"\((\d+)\)$").Groups[1].Value);
            else if (request.HttpMethod == "DELETE" && navigation == "")
                entity.Remove();
            else
                response.StatusCode = 404;
            response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private XElement Find(string type, string key)
        {
            return data.Elements(type).FirstOrDefault(e => (string)e.Attribute(type + "ID") == key);
        }

        // Takes the values of an Atom entry's m:properties; m:null="true" makes a value null.
        private static void Merge(XElement entity, XElement entry)
        {
            // Any property name in the entry is stored as given, with no check against the type's
            // properties; a real data service refuses a property its model lacks with 400 Bad
            // Request.
            foreach (XElement property in entry.Descendants(M + "properties").Elements())
            {
                bool isNull = (string)property.Attribute(M + "null") == "true";
                entity.SetAttributeValue(property.Name.LocalName, isNull ? null : property.Value);
            }
        }

        private XElement Feed(HttpListenerRequest request, IEnumerable<XElement> entities, string path)
        {
            string root = new Uri(request.Url, servicePath).AbsoluteUri;
            string[] expand = (request.QueryString["$expand"] ?? "").Split(',');
            return new XElement(Atom + "feed",
                new XAttribute(XNamespace.Xml + "base", root),
                new XAttribute("xmlns", Atom.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "d", D.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "m", M.NamespaceName),
                new XElement(Atom + "title", new XAttribute("type", "text"), path),
                new XElement(Atom + "id", root + path),
                new XElement(Atom + "updated", DateTime.UtcNow.ToString("o")),
                new XElement(Atom + "link", new XAttribute("rel", "self"), new XAttribute("title", path), new XAttribute("href", path)),
                entities.Select(e => Entry(e, root, expand)));
        }

        private XElement Entry(XElement entity, string root, string[] expand)
        {
            string type = entity.Name.LocalName;
            string href = type + "Set(" + (string)entity.Attribute(type + "ID") + ")";
            return new XElement(Atom + "entry",
                new XElement(Atom + "id", root + href),
                new XElement(Atom + "title", new XAttribute("type", "text")),
                new XElement(Atom + "updated", DateTime.UtcNow.ToString("o")),
                new XElement(Atom + "author", new XElement(Atom + "name")),
                new XElement(Atom + "link", new XAttribute("rel", "edit"), new XAttribute("title", type), new XAttribute("href", href)),
                Links[type].Select(link => new XElement(Atom + "link",
                    new XAttribute("rel", "http://schemas.microsoft.com/ado/2007/08/dataservices/related/" + link),
                    new XAttribute("type", "application/atom+xml;type=entry"),
                    new XAttribute("title", link),
                    new XAttribute("href", href + "/" + link),
                    expand.Contains(link) ? new XElement(M + "inline",
                        Find(link, (string)entity.Attribute(link + "ID")) is XElement linked ? Entry(linked, root, new string[0]) : null) : null)),
                new XElement(Atom + "category",
                    new XAttribute("term", "NorthwindModel." + type),
                    new XAttribute("scheme", "http://schemas.microsoft.com/ado/2007/08/dataservices/scheme")),
                new XElement(Atom + "content", new XAttribute("type", "application/xml"),
                    new XElement(M + "properties", Properties[type].Select(p => Property(entity, p.Split(' '))))));
        }

        private static XElement Property(XElement entity, string[] nameAndType)
        {
            string value = (string)entity.Attribute(nameAndType[0]);
            return new XElement(D + nameAndType[0],
                nameAndType.Length > 1 ? new XAttribute(M + "type", nameAndType[1]) : null,
                value == null ? new XAttribute(M + "null", "true") : (object)value);
        }

        private static void Write(HttpListenerResponse response, XElement feed)
        {
            byte[] body = new UTF8Encoding(false).GetBytes(feed.ToString(SaveOptions.DisableFormatting));
            response.StatusCode = 200;
            response.ContentType = "application/atom+xml;charset=utf-8";
            response.AddHeader("DataServiceVersion", "1.0;");
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
