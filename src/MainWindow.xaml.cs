namespace wpf_Ef_DataGrid {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using wpf_Ef_DataGrid;
    
    /// <summary>
    /// Interação lógica para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window {
        
        /// <summary>
        /// Null until a customer is chosen; the grid is bound to this exact instance, so adds and
        /// removes here show in the grid.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<wpf_Ef_DataGrid.Order> OrdersList;
        
        /// <summary>
        /// One context serves the window's whole life, so edits made under a previously selected
        /// customer stay tracked and go out with the next save.
        /// </summary>
        NORTHWNDEntities NorthwindContext = new NORTHWNDEntities();
        
        public MainWindow() {
            this.InitializeComponent();
        }
        
        System.Linq.IQueryable<wpf_Ef_DataGrid.Customer> GetCustomers() {
            return NorthwindContext.Customers;
        }
        
        System.Collections.ObjectModel.ObservableCollection<Order> GetOrders(string CustomerID) {
            // Building the collection runs the query at once, so the grid edits entities this
            // context tracks; Include loads each order's Customer in the same query.
            return new System.Collections.ObjectModel.ObservableCollection<Order>(NorthwindContext.Orders.Include("Customer").Where(ord=> ord.Customer.CustomerID == CustomerID));
        }
        
        void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            this.CustomersCombo.ItemsSource = this.GetCustomers();
        }
        
        void btnIncluir_Click(object sender, System.Windows.RoutedEventArgs e) {
            try {
                wpf_Ef_DataGrid.Order NewOrder = new Order();
                NewOrder.Customer = ((Customer)(this.CustomersCombo.SelectedItem));
                this.OrdersList.Add(NewOrder);
                NorthwindContext.AddToOrders(NewOrder);
            }
            catch (System.Exception exc) {
                MessageBox.Show(exc.Message.ToString(), "Excluir", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
            }
        }
        
        void btnDeletar_Click(object sender, System.Windows.RoutedEventArgs e) {
            if ((this.CustomersCombo.SelectedIndex >= 0) && (this.OrdersDataGrid.SelectedItem is Order)) {
                try {
                    wpf_Ef_DataGrid.Order itemAux = ((Order)(this.OrdersDataGrid.SelectedItem));
                    this.OrdersList.Remove(itemAux);
                    // Deleting an order that was added but never saved only detaches it, with
                    // nothing sent to the database.
                    NorthwindContext.DeleteObject(itemAux);
                }
                catch (System.Exception exc) {
                    MessageBox.Show(exc.ToString());
                }
            }
            else {
                MessageBox.Show("Selecione um item para excluir", "Excluir", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
            }
        }
        
        void btnSalvar_Click(object sender, System.Windows.RoutedEventArgs e) {
            try {
                // On failure the changes are not accepted, so everything pending stays tracked and
                // the save can be repeated.
                NorthwindContext.SaveChanges();
            }
            catch (System.Exception exc) {
                MessageBox.Show(exc.ToString());
            }
        }
        
        void CustomersCombo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            // Requires a selection; a null SelectedItem throws on the next line.
            wpf_Ef_DataGrid.Customer SelectedCustomer = ((Customer)(this.CustomersCombo.SelectedItem));
            this.OrdersList = this.GetOrders(SelectedCustomer.CustomerID);
            this.OrdersDataGrid.ItemsSource = this.OrdersList;
        }
    }
}
