/*
 * Window that lets the user pick a customer, shows that customer's orders in a grid, and adds or
 * deletes orders. Every edit is staged in one context that lives as long as the window, and
 * nothing reaches the database until the save button calls SaveChanges. OrdersList is the very
 * collection the grid displays, so each add or remove is done both there, for the display, and in
 * the context, for persistence.
 */
namespace wpf_Ef_DataGrid {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    
    /// <summary>
    /// Interação lógica para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        
        /// <summary>
        /// Stays null until the first customer selection, and is replaced, not cleared, on each new
        /// selection.
        /// </summary>
        ObservableCollection<Order> OrdersList;
        
        NORTHWNDEntities NorthwindContext = new NORTHWNDEntities();
        
        public MainWindow() {
            this.InitializeComponent();
        }
        
        IQueryable<Customer> GetCustomers() {
            return NorthwindContext.Customers;
        }
        
        ObservableCollection<Order> GetOrders(string CustomerID) {
            // Include loads each order's Customer in the same query. The query runs when the
            // ObservableCollection constructor enumerates it.
            return new ObservableCollection<Order>(NorthwindContext.Orders.Include("Customer").Where(ord=> ord.Customer.CustomerID == CustomerID));
        }
        
        void Window_Loaded(object sender, RoutedEventArgs e) {
            this.CustomersCombo.ItemsSource = this.GetCustomers();
        }
        
        void btnIncluir_Click(object sender, RoutedEventArgs e) {
            try {
                Order NewOrder = new Order();
                NewOrder.Customer = (Customer)this.CustomersCombo.SelectedItem;
                // Before any customer has been chosen, OrdersList is null, so this line throws and
                // the catch shows the exception message.
                this.OrdersList.Add(NewOrder);
                NorthwindContext.AddToOrders(NewOrder);
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message, "Excluir", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        
        void btnDeletar_Click(object sender, RoutedEventArgs e) {
            if ((this.CustomersCombo.SelectedIndex >= 0) && (this.OrdersDataGrid.SelectedItem is Order selectedOrder)) {
                try {
                    this.OrdersList.Remove(selectedOrder);
                    // Only marks the order for deletion; the row is removed when SaveChanges runs.
                    NorthwindContext.DeleteObject(selectedOrder);
                }
                catch (Exception exc) {
                    MessageBox.Show(exc.ToString());
                }
            }
            else {
                MessageBox.Show("Selecione um item para excluir", "Excluir", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        
        void btnSalvar_Click(object sender, RoutedEventArgs e) {
            try {
                NorthwindContext.SaveChanges();
            }
            catch (Exception exc) {
                MessageBox.Show(exc.ToString());
            }
        }
        
        void CustomersCombo_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            Customer SelectedCustomer = (Customer)this.CustomersCombo.SelectedItem;
            // Orders added or deleted under the previous customer stay pending in the context even
            // though the grid no longer shows them.
            this.OrdersList = this.GetOrders(SelectedCustomer.CustomerID);
            this.OrdersDataGrid.ItemsSource = this.OrdersList;
        }
    }
}
