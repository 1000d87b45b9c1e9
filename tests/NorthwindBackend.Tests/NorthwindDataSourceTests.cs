/*
 * These tests run NorthwindDataSource against an in-process DataService on a free loopback port,
 * with HtmlPage.Document.DocumentUri set to a page under the same prefix so the data source can
 * find the service. Each test builds its own DataService, which loads its own copy of
 * Northwind.xml, so one test's edits never reach another. A test calls Start to load categories
 * and suppliers, and Expand to load one category's products. It then edits, saves or deletes,
 * serving each request that causes through Serve, and checks the result against the untouched
 * Seed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Browser;
using System.Xml.Linq;
using NorthwindBackend;
using NorthwindBackend.NorthwindServiceReference;
using NorthwindService;
using Xunit;

// Every test serves the requests itself, one at a time, and waits for each one's effect before
// serving the next: the data source's callbacks run on pool threads here, and two answers
// materialised at once corrupt the shared DataServiceContext.
public class NorthwindDataSourceTests : IDisposable
{
    /// <summary>
    /// Seed is loaded apart from the service's copy, so expected values still come from the file
    /// after a test has changed the service's data.
    /// </summary>
    private static readonly XElement Seed = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Northwind.xml"));
    private readonly string prefix;
    private readonly DataService service;

    public NorthwindDataSourceTests()
    {
        // Port 0 makes the system pick a free port; the probe is stopped after its port is read so
        // the HttpListener can bind that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        service = new DataService(prefix + "backend/");
        HtmlPage.Document.DocumentUri = new Uri(prefix + "backend/Default.aspx?x=1");
    }

    public void Dispose()
    {
        service.Dispose();
    }

    /// <summary>
    /// Values come in file order, and an absent attribute gives null; with no filter every element
    /// counts.
    /// </summary>
    private static string[] SeedValues(string type, string attribute, Func<XElement, bool> where = null)
    {
        return Seed.Elements(type).Where(where ?? (e => true)).Select(e => (string)e.Attribute(attribute)).ToArray();
    }

    private static string[] SeedProducts(int categoryID, string attribute)
    {
        // The attribute string is compared with the number's text, so category 2 matches
        // CategoryID="2".
        return SeedValues("Product", attribute, p => (string)p.Attribute("CategoryID") == categoryID.ToString());
    }

    private static void WaitFor(Func<bool> effect)
    {
        Stopwatch clock = Stopwatch.StartNew();
        // The effect is polled every 10 ms for up to 10 seconds, and the assertion checks it once
        // more, so an effect that lands at the deadline still passes.
        while (!effect() && clock.Elapsed < TimeSpan.FromSeconds(10))
            Thread.Sleep(10);
        Assert.True(effect(), "the data source did not take the service's answer in time");
    }

    private void Serve(Func<bool> effect)
    {
        // HandleRequest blocks until a request arrives, so bounding it to 10 seconds turns a
        // request that never comes into a failure instead of a hang.
        Assert.True(Task.Run(() => service.HandleRequest()).Wait(TimeSpan.FromSeconds(10)), "no request came");
        WaitFor(effect);
    }

    private NorthwindDataSource Start()
    {
        NorthwindDataSource dataSource = new NorthwindDataSource();
        int categories = SeedValues("Category", "CategoryID").Length;
        int suppliers = SeedValues("Supplier", "SupplierID").Length;
        // Categories and suppliers come in two requests whose order these tests don't fix, so the
        // first wait accepts either list being full and the second needs both.
        Serve(() => dataSource.Categories.Count == categories || dataSource.Suppliers.Count == suppliers);
        Serve(() => dataSource.Categories.Count == categories && dataSource.Suppliers.Count == suppliers);
        return dataSource;
    }

    private Category Expand(NorthwindDataSource dataSource, int categoryID, int deleted = 0)
    {
        Category category = dataSource.Categories.Single(c => c.CategoryID == categoryID);
        // deleted takes off products the service has already lost: category 2 after product 5 is
        // deleted expects the seed count minus 1.
        int count = SeedProducts(categoryID, "ProductID").Length - deleted;
        dataSource.BeginLoadingProducts(category);
        Serve(() => category.Products.Count == count);
        return category;
    }

    [Theory]
    [InlineData("backend/Default.aspx?x=1")]
    [InlineData("backend")]
    public void StartLoadsEveryCategoryAndSupplierFromTheServiceBesideThePage(string page)
    {
        // The service listens only under prefix/backend/, so Start passes for each page only if
        // the data source reaches NorthwindBackEnd.svc there, from a page with a query and from a
        // bare path alike.
        HtmlPage.Document.DocumentUri = new Uri(prefix + page);

        NorthwindDataSource dataSource = Start();

        Assert.Equal(SeedValues("Category", "CategoryName"), dataSource.Categories.Select(c => c.CategoryName));
        Assert.Equal(SeedValues("Supplier", "CompanyName"), dataSource.Suppliers.Select(s => s.CompanyName));
    }

    [Fact]
    public void ExpandLoadsTheCategorysProductsWithSupplierAndTheSameCategory()
    {
        NorthwindDataSource dataSource = Start();

        Category category = Expand(dataSource, 2);

        Assert.Equal(SeedProducts(2, "ProductName"), category.Products.Select(p => p.ProductName));
        // Every product must hold the very Category object it was loaded through, and a Supplier
        // that is among the data source's own Suppliers.
        Assert.All(category.Products, p => Assert.Same(category, p.Category));
        Assert.Equal(SeedProducts(2, "SupplierID"), category.Products.Select(p => p.Supplier.SupplierID.ToString()));
        Assert.All(category.Products, p => Assert.Contains(p.Supplier, dataSource.Suppliers));
        // A null here relies on the service's m:null="true" for an absent attribute reaching the
        // product as null.
        Assert.Null(category.Products.Single(p => p.ProductID == 5).UnitsOnOrder);
    }

    [Fact]
    public void SaveStoresTheSelectedProductsFieldsAndSupplier()
    {
        NorthwindDataSource dataSource = Start();
        // With no product selected, Save sends nothing and does not throw.
        dataSource.UpdateSelectedProduct();
        Product chai = Expand(dataSource, 1).Products.Single(p => p.ProductID == 1);
        dataSource.SelectedProduct = chai;

        chai.ProductName = "Chai tea";
        chai.UnitPrice = 18.5m;
        chai.UnitsInStock = null;
        chai.Supplier = dataSource.Suppliers.Single(s => s.SupplierID == 3);
        dataSource.UpdateSelectedProduct();
        // Saving sends two requests, the MERGE of the fields and the PUT of $links/Supplier, and
        // neither has an effect the test can wait on.
        Serve(() => true);
        Serve(() => true);

        // A second data source reads the product back from the service, so the assertions see what
        // was stored, not the edited chai still in memory.
        Product saved = Expand(Start(), 1).Products.Single(p => p.ProductID == 1);
        Assert.Equal("Chai tea", saved.ProductName);
        Assert.Equal(18.5m, saved.UnitPrice);
        Assert.Null(saved.UnitsInStock);
        Assert.Equal(3, saved.Supplier.SupplierID);
    }

    [Fact]
    public void DeleteRemovesTheProductFromTheServiceAndItsCategory()
    {
        NorthwindDataSource dataSource = Start();
        Category category = Expand(dataSource, 2);
        dataSource.SelectedProduct = category.Products.Single(p => p.ProductID == 5);

        dataSource.DeleteSelectedProduct();
        // SelectedProduct turning null is the visible sign that the delete's answer has been
        // taken.
        Serve(() => dataSource.SelectedProduct == null);

        Assert.Equal(new[] { 3, 4, 6 }, category.Products.Select(p => p.ProductID));
        Assert.Equal(new[] { 3, 4, 6 }, Expand(Start(), 2, deleted: 1).Products.Select(p => p.ProductID));
    }

    [Fact]
    public void DeleteLeavesAnotherSelectionAndARefusedProductInPlace()
    {
        NorthwindDataSource first = Start();
        NorthwindDataSource second = Start();
        Category category = Expand(first, 2);
        // The second data source loads category 2 before the delete, so it still holds product 5.
        Category stale = Expand(second, 2);

        first.SelectedProduct = category.Products.Single(p => p.ProductID == 5);
        first.DeleteSelectedProduct();
        // The selection moves to product 6 before the delete's answer arrives, and that answer
        // must leave the new selection in place.
        Product other = first.SelectedProduct = category.Products.Single(p => p.ProductID == 6);
        Serve(() => category.Products.Count == 3);
        Assert.Equal(new[] { 3, 4, 6 }, category.Products.Select(p => p.ProductID));
        Assert.Same(other, first.SelectedProduct);

        // The service no longer has product 5: it refuses, and nothing changes.
        Product gone = second.SelectedProduct = stale.Products.Single(p => p.ProductID == 5);
        second.DeleteSelectedProduct();
        // Find gives null for product 5 now, so the service answers 404; with no effect to wait
        // for, the 500 ms sleep gives the refusal's callback time to run before the checks.
        Serve(() => true);
        Thread.Sleep(500);
        Assert.Equal(new[] { 3, 4, 5, 6 }, stale.Products.Select(p => p.ProductID));
        Assert.Same(gone, second.SelectedProduct);
    }
}
