/*
 * Code-behind for the main view, which creates the NorthwindDataSource that all its bindings use,
 * loads a category's products when its tree node is expanded, and plays storyboards to switch
 * between view and edit panels. Before an edit, ProductState takes a snapshot of the selected
 * product. Cancel, or selecting another product, writes that snapshot back, while Save sends the
 * update and drops the snapshot. Delete runs only after the user confirms.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace NorthwindBackend
{
    public partial class Default : UserControl
    {
        public Default()
        {
            // Required to initialize variables
            InitializeComponent();
            // Must exist before any button or selection handler runs, since they all use it
            // without a null check.
            ProductState = new ProductState();

            // The three storyboards must be defined in this control's resources under these keys,
            // because the handlers call Begin on them directly.
            EditViewTransition = Resources["EditViewTransition"] as Storyboard;
            ViewEditTransition = Resources["ViewEditTransition"] as Storyboard;
            ProductSelectedTransition = Resources["ProductSelectedTransition"] as Storyboard;
            
            // The same instance serves as binding context and as the target of the handlers'
            // calls, so both see one SelectedProduct.
            DataContext = DataSource = new NorthwindDataSource();
        }

        private NorthwindDataSource DataSource { get; set; }
        private Storyboard EditViewTransition { get; set; }
        private Storyboard ViewEditTransition { get; set; }
        private Storyboard ProductSelectedTransition { get; set; }
        private ProductState ProductState { get; set; } 

        #region Product methods
        private void RadTreeView_LoadOnDemand(object sender, RadRoutedEventArgs e)
        {
            RadTreeViewItem item = e.OriginalSource as RadTreeViewItem;
            NorthwindServiceReference.Category category = item.Item as NorthwindServiceReference.Category;
            // Product nodes have nothing beneath them, so turning off load on demand removes their
            // expand arrow.
            if (category != null)
            {
                // Load products
                DataSource.BeginLoadingProducts(category);
            }
            else item.IsLoadOnDemandEnabled = false;
        }

        private void RadTreeView_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangedEventArgs e)
        {
            ProductSelectedTransition.Begin();
            NorthwindServiceReference.Product product = (sender as RadTreeView).SelectedItem as NorthwindServiceReference.Product;
            // Any unsaved edit to the previously selected product is undone before the selection
            // moves to this one.
            if (product != null)
            {
                // Restore state of previously selected product
                ProductState.Restore();
            }
            DataSource.SelectedProduct = product;
        }
        #endregion

        #region Edit product buttons
        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            ViewEditTransition.Begin();
            ProductState.Save(DataSource.SelectedProduct);
        }
        
        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {            
            EditViewTransition.Begin();
            DataSource.UpdateSelectedProduct();
            // Dropping the snapshot after saving stops a later Restore from reverting changes that
            // were already sent.
            ProductState.Clear();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            EditViewTransition.Begin();
            ProductState.Restore();
        }

        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            // The callback runs after the dialog closes, and a null or false result leaves the
            // product in place.
            RadWindow.Confirm("Are you sure you want to delete this product?", (window, args) => {
                if (args.DialogResult.HasValue && args.DialogResult.Value) 
                   DataSource.DeleteSelectedProduct();
            });
        }
        #endregion
     }
}
