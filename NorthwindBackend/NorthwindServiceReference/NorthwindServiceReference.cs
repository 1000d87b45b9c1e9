namespace NorthwindBackend.NorthwindServiceReference
{
    
    /// <summary>
    /// There are no comments for NorthwindBackend.NorthwindServiceReference.Northwind_Entities in the schema.
    /// </summary>
    public class Northwind_Entities : global::System.Data.Services.Client.DataServiceContext
    {
        /// <summary>
        /// Initialize a new Northwind_Entities object.
        /// </summary>
        public Northwind_Entities(global::System.Uri serviceRoot) : 
                base(serviceRoot)
        {
            // Hooks the mapping between client types in this namespace and server type names under
            // "NorthwindModel", used for both reading and writing entities.
            this.ResolveName = new global::System.Func<global::System.Type, string>(this.ResolveNameFromType);
            this.ResolveType = new global::System.Func<string, global::System.Type>(this.ResolveTypeFromName);
        }
        #region Protected Methods
        
        /// <summary>
        /// Resolves the type from the name.
        /// </summary>
        /// <param name="typeName">Name of a given type.</param>
        /// <returns>Type object that matches the type name passed in.</returns>
        protected global::System.Type ResolveTypeFromName(string typeName)
        {
            // Ordinal comparison, so the prefix match is case-sensitive.
            if (typeName.StartsWith("NorthwindModel", global::System.StringComparison.Ordinal))
            {
                // Substring(14) drops the 14 characters of "NorthwindModel" and keeps the dot. For
                // example, "NorthwindModel.Product" becomes ".Product", then
                // "NorthwindBackend.NorthwindServiceReference.Product". With throwOnError true, a
                // name with no matching class throws instead of returning null.
                return this.GetType().Assembly.GetType(string.Concat("NorthwindBackend.NorthwindServiceReference", typeName.Substring(14)), true);
            }
            else
            {
                // Server names outside the "NorthwindModel" prefix get no client type from this
                // mapping.
                return null;
            }
        }
        
        /// <summary>
        /// Resolves the name from type.
        /// </summary>
        /// <param name="clientType">Client type to find corresponding server type name.</param>
        /// <returns>A string representation of the type that corresponds to the type on the server.</returns>
        protected string ResolveNameFromType(global::System.Type clientType)
        {
            // Only types directly in this namespace map. For example, Product maps to
            // "NorthwindModel.Product", while a type in a nested namespace gets null.
            if (clientType.Namespace.Equals("NorthwindBackend.NorthwindServiceReference", global::System.StringComparison.Ordinal))
            {
                return string.Concat("NorthwindModel.", clientType.Name);
            }
            else
            {
                return null;
            }
        }
        #endregion
        #region Query Properties
        
        /// <summary>
        /// There are no comments for CategorySet in the schema.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<Category> CategorySet
        {
            get
            {
                // The query is created once and cached, so every read returns the same instance.
                // The data source relies on this when it passes CategorySet both as the query to
                // run and as the async state to end it with.
                if ((this._CategorySet == null))
                {
                    this._CategorySet = base.CreateQuery<Category>("CategorySet");
                }
                return this._CategorySet;
            }
        }
        private global::System.Data.Services.Client.DataServiceQuery<Category> _CategorySet;
        
        /// <summary>
        /// There are no comments for ProductSet in the schema.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<Product> ProductSet
        {
            get
            {
                // Cached the same way as CategorySet, so repeated reads share one query object.
                if ((this._ProductSet == null))
                {
                    this._ProductSet = base.CreateQuery<Product>("ProductSet");
                }
                return this._ProductSet;
            }
        }
        private global::System.Data.Services.Client.DataServiceQuery<Product> _ProductSet;
        
        /// <summary>
        /// There are no comments for SupplierSet in the schema.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<Supplier> SupplierSet
        {
            get
            {
                // Cached the same way; the supplier load also passes this same instance as its
                // async state.
                if ((this._SupplierSet == null))
                {
                    this._SupplierSet = base.CreateQuery<Supplier>("SupplierSet");
                }
                return this._SupplierSet;
            }
        }
        private global::System.Data.Services.Client.DataServiceQuery<Supplier> _SupplierSet;
        #endregion
        #region AddTo Methods
        
        /// <summary>
        /// There are no comments for CategorySet in the schema.
        /// </summary>
        public void AddToCategorySet(Category category)
        {
            // Only marks the entity for insertion; nothing is sent until changes are saved. The
            // set name must match the server's entity set.
            base.AddObject("CategorySet", category);
        }
        
        /// <summary>
        /// There are no comments for ProductSet in the schema.
        /// </summary>
        public void AddToProductSet(Product product)
        {
            // The string must match the server's "ProductSet" entity set, as in the query above.
            base.AddObject("ProductSet", product);
        }
        
        /// <summary>
        /// There are no comments for SupplierSet in the schema.
        /// </summary>
        public void AddToSupplierSet(Supplier supplier)
        {
            // The string must match the server's "SupplierSet" entity set.
            base.AddObject("SupplierSet", supplier);
        }
        #endregion
    }
    
    /// <summary>
    /// There are no comments for NorthwindBackend.NorthwindServiceReference.Supplier in the schema.
    /// </summary>
    [global::System.Data.Services.Common.DataServiceKeyAttribute("SupplierID")]
    public class Supplier : global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Supplier object.
        /// </summary>
        /// <param name="companyName">Initial value of the CompanyName property.</param>
        /// <param name="supplierID">Initial value of the SupplierID property.</param>
        public static Supplier CreateSupplier(string companyName, int supplierID)
        {
            // Sets only the required members. The contact and address fields stay null and
            // Products stays empty.
            Supplier supplier = new Supplier();
            supplier.CompanyName = companyName;
            supplier.SupplierID = supplierID;
            return supplier;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property Address in the schema.
        /// </summary>
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                // Supplier's primitive setters raise no PropertyChanged, unlike Category and
                // Product. Changes to supplier fields never refresh bindings.
                this._Address = value;
            }
        }
        private string _Address;
        
        /// <summary>
        /// There are no comments for Property City in the schema.
        /// </summary>
        public string City
        {
            get
            {
                return this._City;
            }
            set
            {
                this._City = value;
            }
        }
        private string _City;
        
        /// <summary>
        /// There are no comments for Property CompanyName in the schema.
        /// </summary>
        public string CompanyName
        {
            get
            {
                return this._CompanyName;
            }
            set
            {
                // Shown in the product view and used as the ComboBox display member. With no
                // notification, a renamed supplier keeps its old text on screen.
                this._CompanyName = value;
            }
        }
        private string _CompanyName;
        
        /// <summary>
        /// There are no comments for Property ContactName in the schema.
        /// </summary>
        public string ContactName
        {
            get
            {
                return this._ContactName;
            }
            set
            {
                this._ContactName = value;
            }
        }
        private string _ContactName;
        
        /// <summary>
        /// There are no comments for Property ContactTitle in the schema.
        /// </summary>
        public string ContactTitle
        {
            get
            {
                return this._ContactTitle;
            }
            set
            {
                this._ContactTitle = value;
            }
        }
        private string _ContactTitle;
        
        /// <summary>
        /// There are no comments for Property Country in the schema.
        /// </summary>
        public string Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                this._Country = value;
            }
        }
        private string _Country;

        /// <summary>
        /// There are no comments for Property Fax in the schema.
        /// </summary>
        public string Fax
        {
            get
            {
                return this._Fax;
            }
            set
            {
                this._Fax = value;
            }
        }
        private string _Fax;
        
        /// <summary>
        /// There are no comments for Property HomePage in the schema.
        /// </summary>
        public string HomePage
        {
            get
            {
                return this._HomePage;
            }
            set
            {
                this._HomePage = value;
            }
        }
        private string _HomePage;
        
        /// <summary>
        /// There are no comments for Property Phone in the schema.
        /// </summary>
        public string Phone
        {
            get
            {
                return this._Phone;
            }
            set
            {
                this._Phone = value;
            }
        }
        private string _Phone;
        
        /// <summary>
        /// There are no comments for Property PostalCode in the schema.
        /// </summary>
        public string PostalCode
        {
            get
            {
                return this._PostalCode;
            }
            set
            {
                this._PostalCode = value;
            }
        }
        private string _PostalCode;
        
        /// <summary>
        /// There are no comments for Property Region in the schema.
        /// </summary>
        public string Region
        {
            get
            {
                return this._Region;
            }
            set
            {
                this._Region = value;
            }
        }
        private string _Region;
        
        /// <summary>
        /// There are no comments for Property SupplierID in the schema.
        /// </summary>
        public int SupplierID
        {
            get
            {
                return this._SupplierID;
            }
            set
            {
                // SupplierID is the entity key named in DataServiceKey and identifies the server
                // record.
                this._SupplierID = value;
            }
        }
        private int _SupplierID;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for Products in the schema.
        /// </summary>
        public global::System.Collections.ObjectModel.ObservableCollection<Product> Products
        {
            get
            {
                return this._Products;
            }
            set
            {
                // Null assignments are ignored, so Products is never null.
                if ((value != null))
                {
                    this._Products = value;
                }
            }
        }
        private global::System.Collections.ObjectModel.ObservableCollection<Product> _Products = new global::System.Collections.ObjectModel.ObservableCollection<Product>();
        #endregion
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">
        /// Property name to pass to the PropertyChanged event.
        /// </param>
        private void OnPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
 
        #endregion
    }
}
