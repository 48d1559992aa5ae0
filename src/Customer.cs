/*
 * Maps one customer row for Entity Framework's ObjectContext change tracking and for WCF and XML
 * serialization. Each scalar property keeps its value in a private backing field. Every write to
 * that field sits between ReportPropertyChanging and ReportPropertyChanged, so the owning context
 * sees the edit and bound UI elements receive a PropertyChanged notification. The Orders
 * collection has no field of its own. It is fetched from this entity's relationship manager, which
 * ties the class to Order.Customer through the FK_Orders_Customers association.
 */
namespace wpf_Ef_DataGrid
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so the loop
    /// between a customer and its orders, each pointing back at the other, is written as shared
    /// references.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="NORTHWNDModel", Name="Customer")]
    public class Customer : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Customer object.
        /// </summary>
        /// <param name="customerID">Initial value of the CustomerID property.</param>
        /// <param name="companyName">Initial value of the CompanyName property.</param>
        public static Customer CreateCustomer(string customerID, string companyName)
        {
            // Sets only the two members marked IsNullable=false and leaves the others null, which
            // their attributes allow. Both assignments go through the property setters, so a null
            // argument throws there.
            return new Customer() { CustomerID = customerID, CompanyName = companyName };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Entity key: the context identifies a tracked customer by this value, and the value may
        /// not be null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // Only this key setter skips unchanged writes, so assigning the same ID raises no
                // notification. The other setters in this class report a change even when the new
                // value equals the old one.
                if (_CustomerID != value)
                {
                    // Notifies the change tracker before the field is overwritten so it can keep
                    // the original value. For a key property of an entity the context already
                    // tracks, the change is refused at this point.
                    ReportPropertyChanging("CustomerID");
                    // The false argument marks the value as non-nullable, so SetValidValue throws
                    // on null before the field is written.
                    _CustomerID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CustomerID");
                }
            }
        }
        private string _CustomerID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                // CompanyName has no equality check, so every assignment, even of identical text,
                // is reported as a change.
                ReportPropertyChanging("CompanyName");
                // Follows the same rule as the key: false rejects null.
                _CompanyName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CompanyName");
            }
        }
        private string _CompanyName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                ReportPropertyChanging("ContactName");
                // Passing true accepts null, matching IsNullable=true on the attribute.
                // ContactTitle through Fax follow this same pattern.
                _ContactName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ContactName");
            }
        }
        private string _ContactName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ContactTitle
        {
            get
            {
                return _ContactTitle;
            }
            set
            {
                ReportPropertyChanging("ContactTitle");
                _ContactTitle = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ContactTitle");
            }
        }
        private string _ContactTitle;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address");
            }
        }
        private string _Address;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("City");
            }
        }
        private string _City;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Region
        {
            get
            {
                return _Region;
            }
            set
            {
                ReportPropertyChanging("Region");
                _Region = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Region");
            }
        }
        private string _Region;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                ReportPropertyChanging("PostalCode");
                _PostalCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PostalCode");
            }
        }
        private string _PostalCode;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Country
        {
            get
            {
                return _Country;
            }
            set
            {
                ReportPropertyChanging("Country");
                _Country = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Country");
            }
        }
        private string _Country;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                ReportPropertyChanging("Phone");
                _Phone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Phone");
            }
        }
        private string _Phone;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                ReportPropertyChanging("Fax");
                _Fax = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Fax");
            }
        }
        private string _Fax;

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept for data contracts, where IsReference
        /// handles the link back from each order.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORTHWNDModel", "FK_Orders_Customers", "Orders")]
        public EntityCollection<Order> Orders
        {
            get
            {
                // There is no backing field. The relationship manager hands out the collection for
                // this association and the Orders role and creates it on first use. With lazy
                // loading enabled on the context, enumerating it on an attached customer can load
                // the orders from the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("NORTHWNDModel.FK_Orders_Customers", "Orders");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays. A non-null
                // collection is installed as this customer's Orders end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("NORTHWNDModel.FK_Orders_Customers", "Orders", value);
                }
            }
        }

        #endregion

    }
}
