/*
 * Entity type for a comment tied to one flashcard, holding its key, the flashcard id, the text,
 * the author and the date. Scalar setters notify the change tracker around each assignment. The
 * Flashcard and FlashcardReference properties reach the related card through the relationship
 * manager under the FK_comments_flashcards association, whose other end is Flashcard.Comments.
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
    [EdmEntityType(NamespaceName="FlashcardModel", Name="Comment")]
    public partial class Comment : EntityObject
    {
        /// <summary>
        /// Factory that sets every non-nullable scalar and leaves the Flashcard navigation unset.
        /// </summary>
        public static Comment CreateComment(int sysID, int flashcardID, string comment1, string author, global::System.DateTime dateAdded)
        {
            Comment comment = new Comment();
            comment.sysID = sysID;
            comment.flashcardID = flashcardID;
            comment.comment1 = comment1;
            comment.author = author;
            comment.dateAdded = dateAdded;
            return comment;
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
                // Assigning the same key again does nothing: no hooks run and no notifications are
                // raised.
                if ((this._sysID != value))
                {
                    // The Changing hook runs before ReportPropertyChanging and the Changed hook
                    // runs after ReportPropertyChanged, so the hooks see the old value first and
                    // then the new one.
                    this.OnsysIDChanging(value);
                    this.ReportPropertyChanging("sysID");
                    this._sysID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("sysID");
                    this.OnsysIDChanged();
                }
            }
        }
        private int _sysID;
        partial void OnsysIDChanging(int value);
        partial void OnsysIDChanged();

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int flashcardID
        {
            get
            {
                return this._flashcardID;
            }
            set
            {
                // The flashcardID setter has no equality check, so it reports every assignment,
                // even one that leaves the value unchanged.
                this.OnflashcardIDChanging(value);
                this.ReportPropertyChanging("flashcardID");
                this._flashcardID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("flashcardID");
                this.OnflashcardIDChanged();
            }
        }
        private int _flashcardID;
        partial void OnflashcardIDChanging(int value);
        partial void OnflashcardIDChanged();

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string comment1
        {
            get
            {
                return this._comment1;
            }
            set
            {
                this.Oncomment1Changing(value);
                this.ReportPropertyChanging("comment1");
                // The comment1 and author strings use SetValidValue with false, so null throws a
                // ConstraintException and leaves the old value in place.
                this._comment1 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("comment1");
                this.Oncomment1Changed();
            }
        }
        private string _comment1;
        partial void Oncomment1Changing(string value);
        partial void Oncomment1Changed();

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string author
        {
            get
            {
                return this._author;
            }
            set
            {
                this.OnauthorChanging(value);
                this.ReportPropertyChanging("author");
                this._author = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("author");
                this.OnauthorChanged();
            }
        }
        private string _author;
        partial void OnauthorChanging(string value);
        partial void OnauthorChanged();

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime dateAdded
        {
            get
            {
                return this._dateAdded;
            }
            set
            {
                this.OndateAddedChanging(value);
                this.ReportPropertyChanging("dateAdded");
                // DateTime is a value type, so no null check applies, and the value is stored as
                // given.
                this._dateAdded = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("dateAdded");
                this.OndateAddedChanged();
            }
        }
        private global::System.DateTime _dateAdded;
        partial void OndateAddedChanging(global::System.DateTime value);
        partial void OndateAddedChanged();
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this navigation out of XML and SOAP serialization, while
        /// DataMember still includes it in data-contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("FlashcardModel", "FK_comments_flashcards", "Flashcards")]
        public Flashcard Flashcard
        {
            get
            {
                // Reading returns the reference's Value, which is null when no card is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Flashcard>("FlashcardModel.FK_comments_flashcards", "Flashcards").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Flashcard>("FlashcardModel.FK_comments_flashcards", "Flashcards").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Flashcard> FlashcardReference
        {
            get
            {
                // Exposes the EntityReference itself, which allows explicit Load calls or IsLoaded
                // checks and lets it serialize as a DataMember.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Flashcard>("FlashcardModel.FK_comments_flashcards", "Flashcards");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place. A
                // non-null one is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Flashcard>("FlashcardModel.FK_comments_flashcards", "Flashcards", value);
                }
            }
        }
    }
}
