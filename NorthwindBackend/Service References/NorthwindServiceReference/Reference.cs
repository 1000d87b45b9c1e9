#pragma warning disable 1591

namespace NorthwindBackend.NorthwindServiceReference {
    
    
    /// <summary>
    /// There are no comments for Northwind_Entities in the schema.
    /// </summary>
    public partial class Northwind_Entities : global::System.Data.Services.Client.DataServiceContext {
        /// <summary>
        /// Initialize a new Northwind_Entities object.
        /// </summary>
        public Northwind_Entities(global::System.Uri serviceRoot) : 
                base(serviceRoot) {
            // Both resolvers are wired in the constructor so every query and every AddObject made
            // through this context uses the namespace mapping from the start.
            this.ResolveName = new global::System.Func<global::System.Type, string>(this.ResolveNameFromType);
            this.ResolveType = new global::System.Func<string, global::System.Type>(this.ResolveTypeFromName);
        }

        /// <summary>
        /// Since the namespace configured for this service reference
        /// in Visual Studio is different from the one indicated in the
        /// server schema, use type-mappers to map between the two.
        /// </summary>
        protected global::System.Type ResolveTypeFromName(string typeName) {
            // The prefix test has no trailing dot, so any server type name that merely begins with
            // these letters is also mapped; it also throws on a null typeName. Names without the
            // prefix return null, which leaves resolution to the base context.
            if (typeName.StartsWith("NorthwindModel", global::System.StringComparison.Ordinal)) {
                // "NorthwindModel" is 14 characters, so Substring(14) keeps the leading dot and
                // everything after it. Example: "NorthwindModel.Product" becomes
                // "NorthwindBackend.NorthwindServiceReference.Product". Change the prefix and the
                // offset together, or the mapped name loses or gains characters.
                return this.GetType().Assembly.GetType(string.Concat("NorthwindBackend.NorthwindServiceReference", typeName.Substring(14)), true);
            }
            return null;
        }

        /// <summary>
        /// Since the namespace configured for this service reference
        /// in Visual Studio is different from the one indicated in the
        /// server schema, use type-mappers to map between the two.
        /// </summary>
        protected string ResolveNameFromType(global::System.Type clientType) {
            // Ordinal equality means only classes declared directly in this exact namespace are
            // renamed; nested namespaces or differing case fall through to null. A type with no
            // namespace makes Namespace null and this call throws.
            if (clientType.Namespace.Equals("NorthwindBackend.NorthwindServiceReference", global::System.StringComparison.Ordinal)) {
                // The reverse of the mapping above: local "Category" is sent as
                // "NorthwindModel.Category". Both directions must agree, or entities added here
                // will not be recognised when read back.
                return string.Concat("NorthwindModel.", clientType.Name);
            }
            return null;
        }
        /// <summary>
        /// There are no comments for CategorySet in the schema.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<Category> CategorySet {
            get {
                // The query object is created on first access and then reused, so repeated reads
                // of this property return the same DataServiceQuery instance. This lazy check is
                // not guarded against concurrent first access.
                if ((this._CategorySet == null)) {
                    // The string must match the entity set name exposed by the service; it is not
                    // checked here and only fails when the query runs.
                    this._CategorySet = base.CreateQuery<Category>("CategorySet");
                }
                return this._CategorySet;
            }
        }
        private global::System.Data.Services.Client.DataServiceQuery<Category> _CategorySet;
        /// <summary>
        /// There are no comments for ProductSet in the schema.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<Product> ProductSet {
            get {
                if ((this._ProductSet == null)) {
                    this._ProductSet = base.CreateQuery<Product>("ProductSet");
                }
                return this._ProductSet;
            }
        }
        private global::System.Data.Services.Client.DataServiceQuery<Product> _ProductSet;
        /// <summary>
        /// There are no comments for SupplierSet in the schema.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<Supplier> SupplierSet {
            get {
                if ((this._SupplierSet == null)) {
                    this._SupplierSet = base.CreateQuery<Supplier>("SupplierSet");
                }
                return this._SupplierSet;
            }
        }
        private global::System.Data.Services.Client.DataServiceQuery<Supplier> _SupplierSet;
        /// <summary>
        /// There are no comments for CategorySet in the schema.
        /// </summary>
        public void AddToCategorySet(Category category) {
            // AddObject only marks the entity as added in the context; nothing is sent until
            // changes are saved. The set name must match the one used by CategorySet.
            base.AddObject("CategorySet", category);
        }
        /// <summary>
        /// There are no comments for ProductSet in the schema.
        /// </summary>
        public void AddToProductSet(Product product) {
            // Same rule as above: the set name must match the ProductSet query name.
            base.AddObject("ProductSet", product);
        }
        /// <summary>
        /// There are no comments for SupplierSet in the schema.
        /// </summary>
        public void AddToSupplierSet(Supplier supplier) {
            // Same rule as above: the set name must match the SupplierSet query name.
            base.AddObject("SupplierSet", supplier);
        }
    }
    /// <summary>
    /// There are no comments for NorthwindModel.Category in the schema.
    /// </summary>
    /// <KeyProperties>
    /// CategoryID
    /// </KeyProperties>
    [global::System.Data.Services.Common.DataServiceKeyAttribute("CategoryID")]
    public partial class Category {
        /// <summary>
        /// Create a new Category object.
        /// </summary>
        /// <param name="categoryID">Initial value of CategoryID.</param>
        /// <param name="categoryName">Initial value of CategoryName.</param>
        public static Category CreateCategory(int categoryID, string categoryName) {
            // The factory sets only the key and the fields the schema treats as required;
            // Description, Picture and Products keep their defaults.
            Category category = new Category();
            // The key is taken as given; nothing here checks that it is unique within the set.
            category.CategoryID = categoryID;
            category.CategoryName = categoryName;
            return category;
        }
        /// <summary>
        /// There are no comments for Property CategoryID in the schema.
        /// </summary>
        public int CategoryID {
            get {
                return this._CategoryID;
            }
            set {
                this._CategoryID = value;
            }
        }
        private int _CategoryID;
        /// <summary>
        /// There are no comments for Property CategoryName in the schema.
        /// </summary>
        public string CategoryName {
            get {
                return this._CategoryName;
            }
            set {
                this._CategoryName = value;
            }
        }
        private string _CategoryName;
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        public string Description {
            get {
                return this._Description;
            }
            set {
                this._Description = value;
            }
        }
        private string _Description;
        /// <summary>
        /// There are no comments for Property Picture in the schema.
        /// </summary>
        public byte[] Picture {
            get {
                // The getter hands out a copy, so changing the returned array does not change the
                // stored picture. Each read allocates a new array of the full picture size.
                if ((this._Picture != null)) {
                    return ((byte[])(this._Picture.Clone()));
                }
                else {
                    return null;
                }
            }
            set {
                // The setter stores the caller's array without copying, so later changes the
                // caller makes to that array show through this property.
                this._Picture = value;
            }
        }
        private byte[] _Picture;
        /// <summary>
        /// There are no comments for Property Products in the schema.
        /// </summary>
        public global::System.Collections.ObjectModel.ObservableCollection<Product> Products {
            get {
                return this._Products;
            }
            set {
                // A null assignment is silently ignored, so Products is never null once
                // constructed and callers can enumerate it without a null check.
                if ((value != null)) {
                    this._Products = value;
                }
            }
        }
        /// <summary>
        /// Starts as an empty collection rather than null, so links can be added before any data is
        /// loaded.
        /// </summary>
        private global::System.Collections.ObjectModel.ObservableCollection<Product> _Products = new global::System.Collections.ObjectModel.ObservableCollection<Product>();
    }
    /// <summary>
    /// There are no comments for NorthwindModel.Product in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ProductID
    /// </KeyProperties>
    [global::System.Data.Services.Common.DataServiceKeyAttribute("ProductID")]
    public partial class Product {
        /// <summary>
        /// Create a new Product object.
        /// </summary>
        /// <param name="discontinued">Initial value of Discontinued.</param>
        /// <param name="productID">Initial value of ProductID.</param>
        /// <param name="productName">Initial value of ProductName.</param>
        public static Product CreateProduct(bool discontinued, int productID, string productName) {
            // Only the required fields and the key are set; the nullable counts and price stay
            // null, and Category and Supplier stay unset until assigned.
            Product product = new Product();
            product.Discontinued = discontinued;
            // The key is taken as given; nothing here checks that it is unique within the set.
            product.ProductID = productID;
            product.ProductName = productName;
            return product;
        }
        /// <summary>
        /// There are no comments for Property Discontinued in the schema.
        /// </summary>
        public bool Discontinued {
            get {
                return this._Discontinued;
            }
            set {
                this._Discontinued = value;
            }
        }
        private bool _Discontinued;
        /// <summary>
        /// There are no comments for Property ProductID in the schema.
        /// </summary>
        public int ProductID {
            get {
                return this._ProductID;
            }
            set {
                this._ProductID = value;
            }
        }
        private int _ProductID;
        /// <summary>
        /// There are no comments for Property ProductName in the schema.
        /// </summary>
        public string ProductName {
            get {
                return this._ProductName;
            }
            set {
                this._ProductName = value;
            }
        }
        private string _ProductName;
        /// <summary>
        /// There are no comments for Property QuantityPerUnit in the schema.
        /// </summary>
        public string QuantityPerUnit {
            get {
                return this._QuantityPerUnit;
            }
            set {
                this._QuantityPerUnit = value;
            }
        }
        private string _QuantityPerUnit;
        /// <summary>
        /// There are no comments for Property ReorderLevel in the schema.
        /// </summary>
        public global::System.Nullable<short> ReorderLevel {
            // Null here means no value was given, which is distinct from zero.
            get {
                return this._ReorderLevel;
            }
            set {
                this._ReorderLevel = value;
            }
        }
        private global::System.Nullable<short> _ReorderLevel;
        /// <summary>
        /// There are no comments for Property UnitPrice in the schema.
        /// </summary>
        public global::System.Nullable<decimal> UnitPrice {
            // Null means no price was given, which is distinct from a price of zero.
            get {
                return this._UnitPrice;
            }
            set {
                this._UnitPrice = value;
            }
        }
        private global::System.Nullable<decimal> _UnitPrice;
        /// <summary>
        /// There are no comments for Property UnitsInStock in the schema.
        /// </summary>
        public global::System.Nullable<short> UnitsInStock {
            get {
                return this._UnitsInStock;
            }
            set {
                this._UnitsInStock = value;
            }
        }
        private global::System.Nullable<short> _UnitsInStock;
        /// <summary>
        /// There are no comments for Property UnitsOnOrder in the schema.
        /// </summary>
        public global::System.Nullable<short> UnitsOnOrder {
            get {
                return this._UnitsOnOrder;
            }
            set {
                this._UnitsOnOrder = value;
            }
        }
        private global::System.Nullable<short> _UnitsOnOrder;
        /// <summary>
        /// There are no comments for Property Category in the schema.
        /// </summary>
        public Category Category {
            get {
                return this._Category;
            }
            set {
                // Setting this reference only changes the local object; it does not update
                // Category.Products on the other side of the link.
                this._Category = value;
            }
        }
        private Category _Category;
        /// <summary>
        /// There are no comments for Property Supplier in the schema.
        /// </summary>
        public Supplier Supplier {
            get {
                return this._Supplier;
            }
            set {
                // Setting this reference only changes the local object; it does not update
                // Supplier.Products on the other side of the link.
                this._Supplier = value;
            }
        }
        private Supplier _Supplier;
    }
    /// <summary>
    /// There are no comments for NorthwindModel.Supplier in the schema.
    /// </summary>
    /// <KeyProperties>
    /// SupplierID
    /// </KeyProperties>
    [global::System.Data.Services.Common.DataServiceKeyAttribute("SupplierID")]
    public partial class Supplier {
        /// <summary>
        /// Create a new Supplier object.
        /// </summary>
        /// <param name="companyName">Initial value of CompanyName.</param>
        /// <param name="supplierID">Initial value of SupplierID.</param>
        public static Supplier CreateSupplier(string companyName, int supplierID) {
            // Only the key and CompanyName are set; every other contact field stays null.
            Supplier supplier = new Supplier();
            supplier.CompanyName = companyName;
            // The key is taken as given; nothing here checks that it is unique within the set.
            supplier.SupplierID = supplierID;
            return supplier;
        }
        /// <summary>
        /// There are no comments for Property Address in the schema.
        /// </summary>
        public string Address {
            get {
                return this._Address;
            }
            set {
                this._Address = value;
            }
        }
        private string _Address;
        /// <summary>
        /// There are no comments for Property City in the schema.
        /// </summary>
        public string City {
            get {
                return this._City;
            }
            set {
                this._City = value;
            }
        }
        private string _City;
        /// <summary>
        /// There are no comments for Property CompanyName in the schema.
        /// </summary>
        public string CompanyName {
            get {
                return this._CompanyName;
            }
            set {
                this._CompanyName = value;
            }
        }
        private string _CompanyName;
        /// <summary>
        /// There are no comments for Property ContactName in the schema.
        /// </summary>
        public string ContactName {
            get {
                return this._ContactName;
            }
            set {
                this._ContactName = value;
            }
        }
        private string _ContactName;
        /// <summary>
        /// There are no comments for Property ContactTitle in the schema.
        /// </summary>
        public string ContactTitle {
            get {
                return this._ContactTitle;
            }
            set {
                this._ContactTitle = value;
            }
        }
        private string _ContactTitle;
        /// <summary>
        /// There are no comments for Property Country in the schema.
        /// </summary>
        public string Country {
            get {
                return this._Country;
            }
            set {
                this._Country = value;
            }
        }
        private string _Country;
        /// <summary>
        /// There are no comments for Property Fax in the schema.
        /// </summary>
        public string Fax {
            get {
                return this._Fax;
            }
            set {
                this._Fax = value;
            }
        }
        private string _Fax;
        /// <summary>
        /// There are no comments for Property HomePage in the schema.
        /// </summary>
        public string HomePage {
            get {
                return this._HomePage;
            }
            set {
                this._HomePage = value;
            }
        }
        private string _HomePage;
        /// <summary>
        /// There are no comments for Property Phone in the schema.
        /// </summary>
        public string Phone {
            get {
                return this._Phone;
            }
            set {
                this._Phone = value;
            }
        }
        private string _Phone;
        /// <summary>
        /// There are no comments for Property PostalCode in the schema.
        /// </summary>
        public string PostalCode {
            get {
                return this._PostalCode;
            }
            set {
                this._PostalCode = value;
            }
        }
        private string _PostalCode;
        /// <summary>
        /// There are no comments for Property Region in the schema.
        /// </summary>
        public string Region {
            get {
                return this._Region;
            }
            set {
                this._Region = value;
            }
        }
        private string _Region;
        /// <summary>
        /// There are no comments for Property SupplierID in the schema.
        /// </summary>
        public int SupplierID {
            get {
                return this._SupplierID;
            }
            set {
                this._SupplierID = value;
            }
        }
        private int _SupplierID;
        /// <summary>
        /// There are no comments for Property Products in the schema.
        /// </summary>
        public global::System.Collections.ObjectModel.ObservableCollection<Product> Products {
            get {
                return this._Products;
            }
            set {
                // As on Category, a null assignment is ignored, so this collection is never null.
                if ((value != null)) {
                    this._Products = value;
                }
            }
        }
        /// <summary>
        /// Starts empty so products can be attached to a new supplier before it is saved.
        /// </summary>
        private global::System.Collections.ObjectModel.ObservableCollection<Product> _Products = new global::System.Collections.ObjectModel.ObservableCollection<Product>();
    }
}

#pragma warning restore 1591
