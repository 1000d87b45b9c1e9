namespace NorthwindBackend.NorthwindServiceReference
{
    
    /// <summary>
    /// There are no comments for NorthwindBackend.NorthwindServiceReference.Category in the schema.
    /// </summary>
    [global::System.Data.Services.Common.DataServiceKeyAttribute("CategoryID")]
    public class Category : global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Category object.
        /// </summary>
        /// <param name="categoryID">Initial value of the CategoryID property.</param>
        /// <param name="categoryName">Initial value of the CategoryName property.</param>
        public static Category CreateCategory(int categoryID, string categoryName)
        {
            // Sets only the required members. Description and Picture stay null and Products stays
            // an empty collection.
            Category category = new Category();
            category.CategoryID = categoryID;
            category.CategoryName = categoryName;
            return category;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property CategoryID in the schema.
        /// </summary>
        public int CategoryID
        {
            get
            {
                return this._CategoryID;
            }
            set
            {
                // Every assignment raises PropertyChanged, even when the value is unchanged.
                this._CategoryID = value;
                this.OnCategoryIDChanged();
            }
        }
        private int _CategoryID;
        private void OnCategoryIDChanged()
        {
            // The string must match the property name exactly, or bindings on CategoryName,
            // CategoryID and so on never see the change.
            this.OnPropertyChanged("CategoryID");
        }

        /// <summary>
        /// There are no comments for Property CategoryName in the schema.
        /// </summary>
        public string CategoryName
        {
            get
            {
                return this._CategoryName;
            }
            set
            {
                this._CategoryName = value;
                this.OnCategoryNameChanged();
            }
        }
        private string _CategoryName;
        private void OnCategoryNameChanged()
        {
            this.OnPropertyChanged("CategoryName");
        }

        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
                this.OnDescriptionChanged();
            }
        }
        private string _Description;
        private void OnDescriptionChanged()
        {
            this.OnPropertyChanged("Description");
        }

        /// <summary>
        /// There are no comments for Property Picture in the schema.
        /// </summary>
        public global::System.Byte[] Picture
        {
            get
            {
                if ((this._Picture != null))
                {
                    // Each read returns a fresh copy, so changing the returned array never alters
                    // the stored picture. Every access allocates a new array.
                    return ((global::System.Byte[])(this._Picture.Clone()));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // The setter keeps the caller's array itself rather than a copy, so later writes
                // to that array show through the getter.
                this._Picture = value;
                this.OnPictureChanged();
            }
        }
        private global::System.Byte[] _Picture;
        private void OnPictureChanged()
        {
            this.OnPropertyChanged("Picture");
        }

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
            // Replacing the collection raises no PropertyChanged. Bindings follow only the
            // collection's own change events.
            set
            {
                // Null assignments are ignored, so Products is never null; it starts as the empty
                // collection below.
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
            // With no subscribers, raising the event does nothing.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
 
        #endregion
    }
}
