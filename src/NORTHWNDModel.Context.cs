/*
 * Declares the object context for the Northwind model. At assembly level it also declares the
 * FK_Orders_Customers association: zero or one Customer to many Orders, flagged as a foreign-key
 * association. Entity sets are exposed as cached ObjectSet instances. New entities enter the
 * context through the AddTo methods and stay pending until SaveChanges.
 */
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("NORTHWNDModel", "FK_Orders_Customers", "Customers", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(wpf_Ef_DataGrid.Customer), "Orders", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(wpf_Ef_DataGrid.Order), true)]

namespace wpf_Ef_DataGrid
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    public class NORTHWNDEntities : ObjectContext
    {
        /// <summary>
        /// Reads the connection string named NORTHWNDEntities from the application config. Every
        /// constructor uses NORTHWNDEntities as the default container name.
        /// </summary>
        public NORTHWNDEntities()
            : base("name=NORTHWNDEntities", "NORTHWNDEntities")
        {
            // Lets navigation properties such as Order.Customer load related rows when first
            // accessed on an attached entity.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public NORTHWNDEntities(string connectionString)
            : base(connectionString, "NORTHWNDEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public NORTHWNDEntities(EntityConnection connection)
            : base(connection, "NORTHWNDEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public ObjectSet<Customer> Customers
        {
            get
            {
                // The set is created on first access and then reused, so every caller on this
                // context shares one instance.
                if ((_Customers == null))
                {
                    _Customers = base.CreateObjectSet<Customer>("Customers");
                }
                return _Customers;
            }
        }
        private ObjectSet<Customer> _Customers;

        public ObjectSet<Order> Orders
        {
            get
            {
                if ((_Orders == null))
                {
                    _Orders = base.CreateObjectSet<Order>("Orders");
                }
                return _Orders;
            }
        }
        private ObjectSet<Order> _Orders;

        #region AddTo Methods
    
        /// <summary>
        /// Method for adding a new object to the Customers EntitySet.
        /// </summary>
        public void AddToCustomers(Customer customer)
        {
            // The entity enters the Added state and is inserted at the next SaveChanges.
            base.AddObject("Customers", customer);
        }

        /// <summary>
        /// Method for adding a new object to the Orders EntitySet.
        /// </summary>
        public void AddToOrders(Order order)
        {
            // Used by MainWindow after the new order has been given its customer and added to the
            // grid's list.
            base.AddObject("Orders", order);
        }

        #endregion
    }
}
