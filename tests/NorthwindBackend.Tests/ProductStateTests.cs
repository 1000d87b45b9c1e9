/*
 * These tests check ProductState's snapshot: Save records a product's fields, Restore writes them
 * back onto that same product, and Clear drops the snapshot. Chai builds a product with known
 * values and Edit changes every field, so AssertFieldsEqual fails on any field that Restore leaves
 * out. Category and Supplier are compared by reference, so restoring them must put back the
 * original objects, not copies.
 */
using NorthwindBackend;
using NorthwindBackend.NorthwindServiceReference;
using Xunit;

public class ProductStateTests
{
    private static Product Chai()
    {
        Product product = Product.CreateProduct(false, 1, "Chai");
        product.Category = Category.CreateCategory(1, "Beverages");
        product.Supplier = Supplier.CreateSupplier("Exotic Liquids", 1);
        product.QuantityPerUnit = "10 boxes x 20 bags";
        product.UnitPrice = 18m;
        product.UnitsInStock = 39;
        product.UnitsOnOrder = 0;
        product.ReorderLevel = 10;
        return product;
    }

    private static void Edit(Product product)
    {
        // Edit gives new Category and Supplier objects and sets UnitPrice and ReorderLevel to
        // null, so Restore must bring back references and nullable values alike.
        product.Category = Category.CreateCategory(2, "Condiments");
        product.Supplier = Supplier.CreateSupplier("Tokyo Traders", 4);
        product.Discontinued = true;
        product.ProductID = 99;
        product.ProductName = "Chai tea";
        product.QuantityPerUnit = "1 box";
        product.UnitPrice = null;
        product.UnitsInStock = 1;
        product.UnitsOnOrder = 2;
        product.ReorderLevel = null;
    }

    private static void AssertFieldsEqual(Product expected, Product actual)
    {
        Assert.Same(expected.Category, actual.Category);
        Assert.Same(expected.Supplier, actual.Supplier);
        Assert.Equal(expected.Discontinued, actual.Discontinued);
        Assert.Equal(expected.ProductID, actual.ProductID);
        Assert.Equal(expected.ProductName, actual.ProductName);
        Assert.Equal(expected.QuantityPerUnit, actual.QuantityPerUnit);
        Assert.Equal(expected.UnitPrice, actual.UnitPrice);
        Assert.Equal(expected.UnitsInStock, actual.UnitsInStock);
        Assert.Equal(expected.UnitsOnOrder, actual.UnitsOnOrder);
        Assert.Equal(expected.ReorderLevel, actual.ReorderLevel);
    }

    [Fact]
    public void CancelPutsEveryEditedFieldBackOnTheSameProduct()
    {
        Product product = Chai();
        Product before = Chai();
        // before shares product's Category and Supplier, because AssertFieldsEqual checks those
        // two with Assert.Same.
        before.Category = product.Category;
        before.Supplier = product.Supplier;
        ProductState state = new ProductState();

        state.Save(product);
        Edit(product);
        state.Restore();

        AssertFieldsEqual(before, product);
    }

    [Fact]
    public void RestoreChangesNothingWithoutSnapshotOrAfterClear()
    {
        // Restore with no snapshot must not throw.
        new ProductState().Restore();

        Product product = Chai();
        ProductState state = new ProductState();
        state.Save(product);
        Edit(product);
        state.Clear();
        state.Restore();

        Product edited = Chai();
        Edit(edited);
        // The expected product is an edited Chai sharing product's references, so after Clear
        // every edit must survive Restore.
        edited.Category = product.Category;
        edited.Supplier = product.Supplier;
        AssertFieldsEqual(edited, product);
    }

    [Fact]
    public void SecondSaveWithoutClearPutsTheEarlierSnapshotBack()
    {
        Product first = Chai();
        Product second = Chai();
        ProductState state = new ProductState();

        state.Save(first);
        first.ProductName = "Chai tea";
        // Saving a second product without Clear first puts the earlier snapshot back on first, so
        // its name is "Chai" again; Restore then applies the snapshot of second.
        state.Save(second);

        Assert.Equal("Chai", first.ProductName);
        second.ProductName = "Chang";
        state.Restore();
        Assert.Equal("Chai", second.ProductName);
    }
}
