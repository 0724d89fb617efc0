/*
 * Entity type for the Category set, with an integer key and a required description. Its property
 * setters report each change to the change tracker, so that SaveChanges can persist it.
 */
namespace sqlflashcards.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="FlashcardModel", Name="Category")]
    public partial class Category : EntityObject
    {
        /// <summary>
        /// Factory that fills both non-nullable properties at once, giving an instance that is
        /// ready to add.
        /// </summary>
        public static Category CreateCategory(int sysID, string description)
        {
            Category category = new Category();
            category.sysID = sysID;
            category.description = description;
            return category;
        }

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int sysID
        {
            get
            {
                return this._sysID;
            }
            set
            {
                // The key raises change notifications only when the value actually differs, while
                // the other setters report every assignment.
                if ((this._sysID != value))
                {
                    this.OnsysIDChanging(value);
                    this.ReportPropertyChanging("sysID");
                    this._sysID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("sysID");
                    this.OnsysIDChanged();
                }
            }
        }
        private int _sysID;
        /// <summary>
        /// Partial hooks: when no other declaration implements them, they and their calls
        /// disappear, so custom checks can be added in another partial file.
        /// </summary>
        partial void OnsysIDChanging(int value);
        partial void OnsysIDChanged();

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string description
        {
            get
            {
                return this._description;
            }
            set
            {
                this.OndescriptionChanging(value);
                this.ReportPropertyChanging("description");
                // Passing false marks the property non-nullable, so assigning null throws a
                // ConstraintException before the field changes.
                this._description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("description");
                this.OndescriptionChanged();
            }
        }
        private string _description;
        partial void OndescriptionChanging(string value);
        partial void OndescriptionChanged();
    }
}
