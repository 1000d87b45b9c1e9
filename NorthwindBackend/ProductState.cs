using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using NorthwindBackend.NorthwindServiceReference;

namespace NorthwindBackend
{
    /// <summary>
    /// Provides methods to save and restore a product. Used to undo changes to a product.
    /// </summary>
    public class ProductState
    {
        /// <summary>
        /// The live object that the edit bindings change directly.
        /// </summary>
        private Product original;
        /// <summary>
        /// A separate copy holding the pre-edit values. Non-null means a Restore is pending.
        /// </summary>
        private Product saved;

        /// <summary>
        /// Clears the saved state
        /// </summary>
        public void Clear()
        {
            // Only saved is reset here. The original reference stays but is unused until the next
            // Save.
            saved = null;
        }

        /// <summary>
        /// Saves the state of the specified product
        /// </summary>
        /// <param name="product">Product to save state about</param>
        public void Save(Product product)
        {
            // Forget previously saved state
            if (saved != null) Restore();
            
            // An unsaved earlier snapshot is restored, not discarded, before the new one is taken.
            // A second Save without Save or Cancel therefore reverts the earlier edits.
            original = product;
            // A shallow copy: Category and Supplier are shared references, not duplicated.
            saved = new Product();
            saved.Category = product.Category;
            saved.Discontinued = product.Discontinued;
            saved.ProductID = product.ProductID;
            saved.ProductName = product.ProductName;
            saved.QuantityPerUnit = product.QuantityPerUnit;
            saved.ReorderLevel = product.ReorderLevel;
            saved.Supplier = product.Supplier;
            saved.UnitPrice = product.UnitPrice;
            saved.UnitsInStock = product.UnitsInStock;
            saved.UnitsOnOrder = product.UnitsOnOrder;
        }

        /// <summary>
        /// Restores the saved state of the original product
        /// </summary>
        public void Restore()
        {
            // Does nothing when no snapshot exists. It clears afterwards, so a second call is also
            // a no-op.
            if (saved != null)
            {
                // Restore state of saved product
                original.Category = saved.Category;
                // Each assignment raises PropertyChanged, so the edit and view panels refresh.
                original.Discontinued = saved.Discontinued;
                original.ProductID = saved.ProductID;
                original.ProductName = saved.ProductName;
                original.QuantityPerUnit = saved.QuantityPerUnit;
                original.ReorderLevel = saved.ReorderLevel;
                original.Supplier = saved.Supplier;
                original.UnitPrice = saved.UnitPrice;
                original.UnitsInStock = saved.UnitsInStock;
                original.UnitsOnOrder = saved.UnitsOnOrder;

                Clear();
            }
        }
    }
}
