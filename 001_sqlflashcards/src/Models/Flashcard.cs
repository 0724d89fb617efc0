/*
 * Entity type for a flashcard: an integer key, required question, answer, source and sourceLink
 * strings, and a Comments collection for the FK_comments_flashcards association. HomeController
 * reads, inserts and updates these through FlashcardEntities. Each setter reports its change, so
 * that SaveChanges after TryUpdateModel persists the edited columns.
 */
namespace sqlflashcards.Models
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="FlashcardModel", Name="Flashcard")]
    public partial class Flashcard : EntityObject
    {
        /// <summary>
        /// Factory that fills the key and all four required strings; Comments starts empty.
        /// </summary>
        public static Flashcard CreateFlashcard(int sysID, string question, string answer, string source, string sourceLink)
        {
            Flashcard flashcard = new Flashcard();
            flashcard.sysID = sysID;
            flashcard.question = question;
            flashcard.answer = answer;
            flashcard.source = source;
            flashcard.sourceLink = sourceLink;
            return flashcard;
        }

        /// <summary>
        /// HomeController.Index orders by this key to find the first, last, next and previous
        /// cards, so gaps between ids are expected and handled there.
        /// </summary>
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
                // Only a differing value runs the hooks and notifications, so binding the same id
                // again during TryUpdateModel changes nothing.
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
        partial void OnsysIDChanging(int value);
        partial void OnsysIDChanged();

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string question
        {
            get
            {
                return this._question;
            }
            set
            {
                this.OnquestionChanging(value);
                this.ReportPropertyChanging("question");
                // Null is rejected with a ConstraintException. The MVC binder turns an empty
                // posted field into null, so a form with no question fails at binding, the error
                // lands in ModelState, and Edit or AddNew redisplays the card.
                this._question = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("question");
                this.OnquestionChanged();
            }
        }
        private string _question;
        /// <summary>
        /// These hooks exist only if another partial declaration implements them; otherwise the
        /// calls to them vanish.
        /// </summary>
        partial void OnquestionChanging(string value);
        partial void OnquestionChanged();

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string answer
        {
            get
            {
                return this._answer;
            }
            set
            {
                this.OnanswerChanging(value);
                this.ReportPropertyChanging("answer");
                // answer, source and sourceLink follow the same non-nullable rule, so each must be
                // filled in for AddNew and Edit to pass validation.
                this._answer = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("answer");
                this.OnanswerChanged();
            }
        }
        private string _answer;
        partial void OnanswerChanging(string value);
        partial void OnanswerChanged();

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string source
        {
            get
            {
                return this._source;
            }
            set
            {
                this.OnsourceChanging(value);
                this.ReportPropertyChanging("source");
                this._source = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("source");
                this.OnsourceChanged();
            }
        }
        private string _source;
        partial void OnsourceChanging(string value);
        partial void OnsourceChanged();

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string sourceLink
        {
            get
            {
                return this._sourceLink;
            }
            set
            {
                this.OnsourceLinkChanging(value);
                this.ReportPropertyChanging("sourceLink");
                this._sourceLink = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("sourceLink");
                this.OnsourceLinkChanged();
            }
        }
        private string _sourceLink;
        partial void OnsourceLinkChanging(string value);
        partial void OnsourceLinkChanged();
    
        /// <summary>
        /// Hidden from XML and SOAP serialization but kept for data contracts, where
        /// IsReference=true preserves object references across the cycle between a card and its
        /// comments.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("FlashcardModel", "FK_comments_flashcards", "Comments")]
        public EntityCollection<Comment> Comments
        {
            get
            {
                // Returns the related collection from the relationship manager, holding the
                // comments that are attached to this card or loaded for it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Comment>("FlashcardModel.FK_comments_flashcards", "Comments");
            }
            set
            {
                // Null is ignored, and a non-null collection is handed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Comment>("FlashcardModel.FK_comments_flashcards", "Comments", value);
                }
            }
        }
    }
}
