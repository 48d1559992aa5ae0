/*
 * Maps one order row for Entity Framework change tracking and data contract serialization, in the
 * same shape as Customer. Each scalar setter writes a backing field between ReportPropertyChanging
 * and ReportPropertyChanged, so the context and any bound grid see the edit. Optional columns use
 * Nullable<T> or strings that accept null. The customer link is exposed two ways over
 * FK_Orders_Customers. Customer returns the related entity itself, and CustomerReference returns
 * the reference object that holds it. Both are read from the relationship manager rather than from
 * a field.
 */
namespace wpf_Ef_DataGrid
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true lets an order and its customer, which point at each other, be serialized as
    /// shared references.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="NORTHWNDModel", Name="Order")]
    public class Order : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Order object.
        /// </summary>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        public static Order CreateOrder(int orderID)
        {
            // Only OrderID is required; every other property keeps its default, which is null for
            // all of them.
            return new Order() { OrderID = orderID };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Entity key of the order; an int, so it can never be null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                // As with the customer key, an unchanged value is skipped, while the other setters
                // here report every assignment.
                if (_OrderID != value)
                {
                    ReportPropertyChanging("OrderID");
                    // The value-type overload takes no nullable flag, because an int cannot be
                    // null.
                    _OrderID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OrderID");
                }
            }
        }
        private int _OrderID;
    
        /// <summary>
        /// Scalar column of the foreign-key association. It is nullable because the Customers end
        /// has multiplicity zero or one, so an order can exist with no customer.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                ReportPropertyChanging("CustomerID");
                // Passing true accepts null, matching the optional customer.
                _CustomerID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomerID");
            }
        }
        private string _CustomerID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                ReportPropertyChanging("EmployeeID");
                // The Nullable<T> overload lets null through, matching IsNullable=true; the date,
                // ShipVia and Freight setters below use it the same way.
                _EmployeeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EmployeeID");
            }
        }
        private Nullable<int> _EmployeeID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> OrderDate
        {
            get
            {
                return _OrderDate;
            }
            set
            {
                ReportPropertyChanging("OrderDate");
                _OrderDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OrderDate");
            }
        }
        private Nullable<DateTime> _OrderDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> RequiredDate
        {
            get
            {
                return _RequiredDate;
            }
            set
            {
                ReportPropertyChanging("RequiredDate");
                _RequiredDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequiredDate");
            }
        }
        private Nullable<DateTime> _RequiredDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> ShippedDate
        {
            get
            {
                return _ShippedDate;
            }
            set
            {
                ReportPropertyChanging("ShippedDate");
                _ShippedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShippedDate");
            }
        }
        private Nullable<DateTime> _ShippedDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ShipVia
        {
            get
            {
                return _ShipVia;
            }
            set
            {
                ReportPropertyChanging("ShipVia");
                _ShipVia = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShipVia");
            }
        }
        private Nullable<int> _ShipVia;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> Freight
        {
            get
            {
                return _Freight;
            }
            set
            {
                ReportPropertyChanging("Freight");
                _Freight = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Freight");
            }
        }
        private Nullable<decimal> _Freight;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShipName
        {
            get
            {
                return _ShipName;
            }
            set
            {
                ReportPropertyChanging("ShipName");
                // Passing true accepts null for this and each of the other Ship string properties.
                _ShipName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipName");
            }
        }
        private string _ShipName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShipAddress
        {
            get
            {
                return _ShipAddress;
            }
            set
            {
                ReportPropertyChanging("ShipAddress");
                _ShipAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipAddress");
            }
        }
        private string _ShipAddress;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShipCity
        {
            get
            {
                return _ShipCity;
            }
            set
            {
                ReportPropertyChanging("ShipCity");
                _ShipCity = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipCity");
            }
        }
        private string _ShipCity;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShipRegion
        {
            get
            {
                return _ShipRegion;
            }
            set
            {
                ReportPropertyChanging("ShipRegion");
                _ShipRegion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipRegion");
            }
        }
        private string _ShipRegion;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShipPostalCode
        {
            get
            {
                return _ShipPostalCode;
            }
            set
            {
                ReportPropertyChanging("ShipPostalCode");
                _ShipPostalCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipPostalCode");
            }
        }
        private string _ShipPostalCode;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShipCountry
        {
            get
            {
                return _ShipCountry;
            }
            set
            {
                ReportPropertyChanging("ShipCountry");
                _ShipCountry = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipCountry");
            }
        }
        private string _ShipCountry;

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// Left out of XML and SOAP output like Customer.Orders; data contract serialization keeps
        /// it.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORTHWNDModel", "FK_Orders_Customers", "Customers")]
        public Customer Customer
        {
            get
            {
                // Returns Value from the Customers end of the reference. With lazy loading on, an
                // attached order whose customer is not yet loaded gets it loaded here. Orders read
                // through MainWindow.GetOrders already have it, because that query includes
                // Customer.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("NORTHWNDModel.FK_Orders_Customers", "Customers").Value;
            }
            // Assigning replaces the order's single related customer. Assigning null removes the
            // link, which the zero-or-one end permits.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("NORTHWNDModel.FK_Orders_Customers", "Customers").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designers and property grids. It exposes the EntityReference itself, for
        /// example to check IsLoaded or to call Load explicitly.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Customer> CustomerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("NORTHWNDModel.FK_Orders_Customers", "Customers");
            }
            set
            {
                // Null is ignored so the existing reference stays. Otherwise the given reference
                // is installed for this association and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("NORTHWNDModel.FK_Orders_Customers", "Customers", value);
                }
            }
        }

        #endregion

    }
}
