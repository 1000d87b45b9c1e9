using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Browser;
using System.Data.Services.Client;

namespace NorthwindBackend
{
    public class NorthwindDataSource : INotifyPropertyChanged
    {
        public NorthwindDataSource()
        {
            // The service must exist before the two loads begin. Both loads are asynchronous, so
            // the constructor returns before any data arrives.
            Service = new NorthwindServiceReference.Northwind_Entities(ServiceUri);
            BeginLoadCategories();
            BeginLoadSuppliers();
        }

        #region Properties
        private NorthwindServiceReference.Product selectedProduct;

        private Uri ServiceUri
        {
            get
            {
                string serviceUri = HtmlPage.Document.DocumentUri.AbsoluteUri;

                // When running in a sub-directory, make sure the uri refers to it
                const string FILENAME = "Default.aspx";
                // Takes the last case-insensitive match and cuts to the end of the string, so any
                // query string goes too. For example, ".../app/Default.aspx?id=1" becomes
                // ".../app/" and then ".../app/NorthwindBackEnd.svc". Without the file name, the
                // whole page address is kept.
                int index = serviceUri.LastIndexOf(FILENAME, StringComparison.OrdinalIgnoreCase);
                serviceUri = (index == -1) ? serviceUri :
                    serviceUri.Remove(index, serviceUri.Length - index);

                return new Uri(serviceUri + (serviceUri.EndsWith("/") ? string.Empty : "/") +
                          "NorthwindBackEnd.svc", UriKind.Absolute);
            }
        }
        private NorthwindServiceReference.Northwind_Entities Service { get; set; }
        public ObservableCollection<NorthwindServiceReference.Category> Categories { get; private set; }
        public ObservableCollection<NorthwindServiceReference.Supplier> Suppliers { get; private set; }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets/Sets the product being viewed/edited
        /// </summary>
        public NorthwindServiceReference.Product SelectedProduct
        {
            get { return selectedProduct; }
            set {
                // Reference comparison: assigning the same object again raises no change.
                if (selectedProduct != value) {
                    selectedProduct = value;
                    OnPropertyChanged("SelectedProduct");
                }
            }
        }
        #endregion

        #region Product methods
        public void DeleteSelectedProduct()
        {
            // DeleteObject only marks the entity. The tree entry is removed only in the callback,
            // after the service has deleted it; EndSaveChanges throws when it refuses. The product
            // is kept here, as the selection may change before the save returns. Removal needs
            // Category, which BeginLoadingProducts fills by expanding it.
            NorthwindServiceReference.Product product = SelectedProduct;
            Service.DeleteObject(product);
            Service.BeginSaveChanges(result => {
                Service.EndSaveChanges(result);
                product.Category.Products.Remove(product);
                if (SelectedProduct == product) SelectedProduct = null;
            }, null);
        }

        public void UpdateSelectedProduct()
        {
            if (SelectedProduct != null)
            {
                // NOTE: In order to update the product correctly, we have to also set
                //       the supplier. The category does not change, so no need for that.
                Service.UpdateObject(SelectedProduct);
                // UpdateObject covers only primitive properties. SetLink records the Supplier
                // association so a changed supplier is also sent.
                Service.SetLink(SelectedProduct, "Supplier", SelectedProduct.Supplier);
                // EndSaveChanges throws when the service refuses the update.
                Service.BeginSaveChanges(result => Service.EndSaveChanges(result), null);
            }
        }

        public void BeginLoadingProducts(NorthwindServiceReference.Category category)
        {    
            // For category 3 the path is "CategorySet(3)/Products". Supplier is expanded for the
            // supplier name, and Category for the removal after a delete.
            DataServiceQuery<NorthwindServiceReference.Product> query =
                 Service.CreateQuery<NorthwindServiceReference.Product>(
                string.Format("CategorySet({0})/Products", category.CategoryID))
                .Expand("Supplier")
                .Expand("Category");
            
            // Queries are async in Silverlight. When the query has finished, store the result
            // in our product categories collection in order to update the tree.
            query.BeginExecute(result =>  EntitiesLoaded(result, category.Products), query);
        }
        #endregion

        #region Collection management methods
        private void BeginLoadCategories()
        {
            // Created before the query starts so the tree binds to it at once and the loading
            // indicator shows while its count is zero.
            Categories = new ObservableCollection<NorthwindServiceReference.Category>();
            Service.CategorySet.BeginExecute(result =>
                EntitiesLoaded(result, Categories),
                Service.CategorySet);
        }

        private void BeginLoadSuppliers()
        {
            Suppliers = new ObservableCollection<NorthwindServiceReference.Supplier>();
            Service.SupplierSet.BeginExecute(result =>
                EntitiesLoaded(result, Suppliers),
                Service.SupplierSet);
        }

        private static void EntitiesLoaded<T>(IAsyncResult result, Collection<T> entities)
        {         
            // AsyncState must be the very query BeginExecute was called on, since EndExecute is
            // called on it.
            var query = result.AsyncState as DataServiceQuery<T>;
            var queryResult = query.EndExecute(result);
            // Results are appended without clearing, one Add at a time, so bindings update per
            // item.
            foreach (T entity in queryResult) 
                entities.Add(entity);
        }
        #endregion

        #region Private methods
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

    }
}
