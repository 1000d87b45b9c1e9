namespace NorthwindBackend.NorthwindServiceReference
{
    
    /// <summary>
    /// There are no comments for NorthwindBackend.NorthwindServiceReference.Product in the schema.
    /// </summary>
    [global::System.Data.Services.Common.DataServiceKeyAttribute("ProductID")]
    public class Product : global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Product object.
        /// </summary>
        /// <param name="discontinued">Initial value of the Discontinued property.</param>
        /// <param name="productID">Initial value of the ProductID property.</param>
        /// <param name="productName">Initial value of the ProductName property.</param>
        public static Product CreateProduct(bool discontinued, int productID, string productName)
        {
            // Sets only the non-nullable members. The nullable counts, price, name-like strings
            // and both navigation properties start as null.
            Product product = new Product();
            product.Discontinued = discontinued;
            product.ProductID = productID;
            product.ProductName = productName;
            return product;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property Discontinued in the schema.
        /// </summary>
        public bool Discontinued
        {
            get
            {
                return this._Discontinued;
            }
            set
            {
                // Every assignment raises PropertyChanged, even with an unchanged value, so a
                // Restore raises one event per field.
                this._Discontinued = value;
                this.OnDiscontinuedChanged();
            }
        }
        private bool _Discontinued;
        private void OnDiscontinuedChanged()
        {
            this.OnPropertyChanged("Discontinued");
        }

        /// <summary>
        /// There are no comments for Property ProductID in the schema.
        /// </summary>
        public int ProductID
        {
            get
            {
                return this._ProductID;
            }
            set
            {
                // ProductID is the entity key named in DataServiceKey. Changing it changes which
                // server record the object stands for.
                this._ProductID = value;
                this.OnProductIDChanged();
            }
        }
        private int _ProductID;
        private void OnProductIDChanged()
        {
            this.OnPropertyChanged("ProductID");
        }

        /// <summary>
        /// There are no comments for Property ProductName in the schema.
        /// </summary>
        public string ProductName
        {
            get
            {
                return this._ProductName;
            }
            set
            {
                // No validation is applied: null and empty names are stored as given.
                this._ProductName = value;
                this.OnProductNameChanged();
            }
        }
        private string _ProductName;
        private void OnProductNameChanged()
        {
            this.OnPropertyChanged("ProductName");
        }

        /// <summary>
        /// There are no comments for Property QuantityPerUnit in the schema.
        /// </summary>
        public string QuantityPerUnit
        {
            get
            {
                return this._QuantityPerUnit;
            }
            set
            {
                // Free text with no format rule; null is allowed.
                this._QuantityPerUnit = value;
                this.OnQuantityPerUnitChanged();
            }
        }
        private string _QuantityPerUnit;
        private void OnQuantityPerUnitChanged()
        {
            this.OnPropertyChanged("QuantityPerUnit");
        }

        /// <summary>
        /// There are no comments for Property ReorderLevel in the schema.
        /// </summary>
        public global::System.Nullable<short> ReorderLevel
        {
            // Null means no reorder level. Values are limited to the short range, -32768 to 32767.
            get
            {
                return this._ReorderLevel;
            }
            set
            {
                this._ReorderLevel = value;
                this.OnReorderLevelChanged();
            }
        }
        private global::System.Nullable<short> _ReorderLevel;
        private void OnReorderLevelChanged()
        {
            this.OnPropertyChanged("ReorderLevel");
        }

        /// <summary>
        /// There are no comments for Property UnitPrice in the schema.
        /// </summary>
        public global::System.Nullable<decimal> UnitPrice
        {
            // Null means no price is set; otherwise any decimal value is stored unchanged.
            get
            {
                return this._UnitPrice;
            }
            set
            {
                this._UnitPrice = value;
                this.OnUnitPriceChanged();
            }
        }
        private global::System.Nullable<decimal> _UnitPrice;
        private void OnUnitPriceChanged()
        {
            this.OnPropertyChanged("UnitPrice");
        }

        /// <summary>
        /// There are no comments for Property UnitsInStock in the schema.
        /// </summary>
        public global::System.Nullable<short> UnitsInStock
        {
            // Nullable short like ReorderLevel: null for no value, otherwise -32768 to 32767.
            get
            {
                return this._UnitsInStock;
            }
            set
            {
                this._UnitsInStock = value;
                this.OnUnitsInStockChanged();
            }
        }
        private global::System.Nullable<short> _UnitsInStock;
        private void OnUnitsInStockChanged()
        {
            this.OnPropertyChanged("UnitsInStock");
        }

        /// <summary>
        /// There are no comments for Property UnitsOnOrder in the schema.
        /// </summary>
        public global::System.Nullable<short> UnitsOnOrder
        {
            // Same nullable short range as UnitsInStock.
            get
            {
                return this._UnitsOnOrder;
            }
            set
            {
                this._UnitsOnOrder = value;
                this.OnUnitsOnOrderChanged();
            }
        }
        private global::System.Nullable<short> _UnitsOnOrder;
        private void OnUnitsOnOrderChanged()
        {
            this.OnPropertyChanged("UnitsOnOrder");
        }

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for Category in the schema.
        /// </summary>
        public Category Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                this._Category = value;
                this.OnCategoryChanged();
            }
        }
        private Category _Category;
        private void OnCategoryChanged()
        {
            this.OnPropertyChanged("Category");
        }
        
        /// <summary>
        /// There are no comments for Supplier in the schema.
        /// </summary>
        public Supplier Supplier
        {
            get
            {
                return this._Supplier;
            }
            set
            {
                // Raises PropertyChanged so both the supplier name in the view and the ComboBox
                // selection follow the change.
                this._Supplier = value;
                this.OnSupplierChanged();
            }
        }
        private Supplier _Supplier;
        private void OnSupplierChanged()
        {
            this.OnPropertyChanged("Supplier");
        }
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
            // With no subscribers, raising the event does nothing.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
 
        #endregion
    }
}
