/*
 * Checks, against a throwaway SQLite database, the queries and context calls that the window's
 * handlers make on a NORTHWNDEntities. Each test gets its own folder and database file, built from
 * the NORTHWND.sql script by the constructor and removed by Dispose. The tests share the
 * NorthwindContext field as the window's one context. StoredOrderIDs reads through a second
 * context, so assertions see what the database holds rather than what NorthwindContext tracks.
 */
namespace wpf_Ef_DataGrid.Tests {
    using System;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Core;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Xunit;

    /// <summary>
    /// The window's jobs, through the calls its handlers make on one NORTHWNDEntities, against a
    /// fresh NORTHWND.db made from src/NORTHWND.sql for each test.
    /// </summary>
    public class MainWindowJobsTests : IDisposable {

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh folder name and an
        /// empty database.
        /// </summary>
        readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly NORTHWNDEntities NorthwindContext;

        public MainWindowJobsTests() {
            Directory.CreateDirectory(this.Folder);
            // Creates and fills the database file before any NORTHWNDEntities exists.
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(this.Folder, "NORTHWND.db")))
            using (var command = connection.CreateCommand()) {
                connection.Open();
                // The whole script runs as one command text, so every statement in NORTHWND.sql is
                // executed on this one connection.
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NORTHWND.sql"));
                command.ExecuteNonQuery();
            }
            // Set before the context is created, so a DataDirectory-based connection string
            // resolves to this test's folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", this.Folder);
            this.NorthwindContext = new NORTHWNDEntities();
        }

        public void Dispose() {
            // The context is disposed first so its connection no longer holds the database file
            // when the folder is deleted.
            this.NorthwindContext.Dispose();
            Directory.Delete(this.Folder, true);
        }

        // The query of MainWindow.GetOrders.
        ObservableCollection<Order> GetOrders(string CustomerID) {
            // Include loads each order's Customer in the same query, so CustomerReference is
            // already loaded.
            return new ObservableCollection<Order>(this.NorthwindContext.Orders.Include("Customer").Where(ord => ord.Customer.CustomerID == CustomerID));
        }

        // What the database holds, read through a context of its own.
        static int[] StoredOrderIDs(string CustomerID) {
            // A separate context is used so the IDs come from the database, not from entities that
            // NorthwindContext tracks.
            using (var context = new NORTHWNDEntities()) {
                return context.Orders.Where(ord => ord.CustomerID == CustomerID).Select(ord => ord.OrderID).OrderBy(id => id).ToArray();
            }
        }

        [Fact]
        public void WindowLoaded_ListsEveryCustomer() {
            Assert.Equal(new[] { "Alfreds Futterkiste", "Ana Trujillo Emparedados y helados", "FISSA Fabrica Inter. Salchichas S.A." },
                this.NorthwindContext.Customers.Select(c => c.CompanyName).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void ChoosingCustomer_ShowsOnlyItsOrders_WithCustomerLoaded() {
            var orders = this.GetOrders("ALFKI");

            Assert.Equal(new[] { 10643, 10692 }, orders.Select(o => o.OrderID).OrderBy(id => id).ToArray());
            Assert.All(orders, o => Assert.True(o.CustomerReference.IsLoaded));
            Assert.All(orders, o => Assert.Equal("ALFKI", o.Customer.CustomerID));
            // Both orders resolve to one tracked Customer instance, and that instance's Orders
            // holds both of them.
            Assert.Same(orders[0].Customer, orders[1].Customer);
            Assert.Equal(2, orders[0].Customer.Orders.Count);
            Assert.Empty(this.GetOrders("FISSA"));
        }

        [Fact]
        public void Incluir_ThenSalvar_InsertsEachNewOrderWithItsCustomer() {
            var ordersList = this.GetOrders("FISSA");
            var customer = this.NorthwindContext.Customers.Single(c => c.CustomerID == "FISSA");
            // Each order is added both to the list and to the context; only the context's Added
            // entries are inserted by SaveChanges.
            for (int i = 0; i < 2; i++) {
                var newOrder = new Order();
                newOrder.Customer = customer;
                ordersList.Add(newOrder);
                this.NorthwindContext.AddToOrders(newOrder);
            }

            this.NorthwindContext.SaveChanges();

            // OrderIDs are assigned by the database on save and come out above the highest seeded
            // ID, 10692.
            Assert.All(ordersList, o => Assert.True(o.OrderID > 10692));
            Assert.Equal(ordersList.Select(o => o.OrderID).OrderBy(id => id).ToArray(), StoredOrderIDs("FISSA"));
        }

        [Fact]
        public void Deletar_ThenSalvar_RemovesLoadedOrder_AndSendsNothingForUnsavedOne() {
            var ordersList = this.GetOrders("ALFKI");
            var loaded = ordersList.Single(o => o.OrderID == 10643);
            ordersList.Remove(loaded);
            this.NorthwindContext.DeleteObject(loaded);

            // Deleting an entity that is still Added detaches it instead of scheduling a delete,
            // so SaveChanges reports one row: the delete of 10643.
            var unsaved = new Order();
            unsaved.Customer = ordersList[0].Customer;
            this.NorthwindContext.AddToOrders(unsaved);
            this.NorthwindContext.DeleteObject(unsaved);
            Assert.Equal(EntityState.Detached, unsaved.EntityState);

            Assert.Equal(1, this.NorthwindContext.SaveChanges());
            Assert.Equal(new[] { 10692 }, StoredOrderIDs("ALFKI"));
        }

        [Fact]
        public void EditedCell_IsSaved_EvenAfterChoosingAnotherCustomer() {
            this.GetOrders("ALFKI").Single(o => o.OrderID == 10643).ShipCity = "Hamburg";
            // Querying another customer leaves the edit on 10643 pending, because the context
            // keeps tracking that order.
            this.GetOrders("ANATR");

            this.NorthwindContext.SaveChanges();

            using (var context = new NORTHWNDEntities()) {
                Assert.Equal("Hamburg", context.Orders.Single(o => o.OrderID == 10643).ShipCity);
            }
        }

        [Fact]
        public void Salvar_ThatFails_KeepsChangePending_UntilCorrected() {
            var order = this.GetOrders("ALFKI").Single(o => o.OrderID == 10643);
            // No customer has this ID, so the save fails, the order stays Modified and the stored
            // rows are unchanged.
            order.CustomerID = "XXXXX";

            Assert.Throws<UpdateException>(() => this.NorthwindContext.SaveChanges());
            Assert.Equal(EntityState.Modified, order.EntityState);
            Assert.Equal(new[] { 10643, 10692 }, StoredOrderIDs("ALFKI"));

            // After the value is corrected, the pending change saves, moving 10643 from ALFKI to
            // FISSA.
            order.CustomerID = "FISSA";
            this.NorthwindContext.SaveChanges();
            Assert.Equal(new[] { 10643 }, StoredOrderIDs("FISSA"));
        }

        [Fact]
        public void Entities_RefuseNullCompanyName_AndKeyChangesWhileTracked() {
            var customer = this.NorthwindContext.Customers.Single(c => c.CustomerID == "ALFKI");
            var order = this.GetOrders("ALFKI")[0];

            // The property setters check CompanyName for null and refuse key changes once the
            // entity is tracked.
            Assert.Throws<ConstraintException>(() => customer.CompanyName = null);
            Assert.Throws<InvalidOperationException>(() => customer.CustomerID = "ZZZZZ");
            Assert.Throws<InvalidOperationException>(() => order.OrderID = 1);
        }

        [Fact]
        public void CreateCustomer_AddToCustomers_ThenSalvar_StoresIt() {
            this.NorthwindContext.AddToCustomers(Customer.CreateCustomer("PARIS", "Paris spécialités"));
            this.NorthwindContext.SaveChanges();

            using (var context = new NORTHWNDEntities()) {
                Assert.Equal("Paris spécialités", context.Customers.Single(c => c.CustomerID == "PARIS").CompanyName);
            }
        }

        [Fact]
        public void Serialization_DataContractSharesCustomer_XmlLeavesOrdersOut() {
            var customer = this.GetOrders("ALFKI")[0].Customer;
            var serializer = new DataContractSerializer(typeof(Customer));
            var stream = new MemoryStream();
            // DataContractSerializer writes the Customer together with its loaded Orders graph.
            serializer.WriteObject(stream, customer);
            stream.Position = 0;
            var copy = (Customer)serializer.ReadObject(stream);

            Assert.Equal(2, copy.Orders.Count);
            // Each order in the copy points back at the copied Customer itself, not at a
            // duplicate.
            Assert.All(copy.Orders, o => Assert.Same(copy, o.Customer));

            var xml = new StringWriter();
            // XmlSerializer writes the scalar properties but leaves the Orders collection out.
            new XmlSerializer(typeof(Customer)).Serialize(xml, customer);
            Assert.Contains("<CompanyName>Alfreds Futterkiste</CompanyName>", xml.ToString());
            Assert.DoesNotContain("<Orders", xml.ToString());
        }
    }
}
