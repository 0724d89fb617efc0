namespace sqlflashcards.Models {
    public class sqlflashcardsEntities : System.Data.Objects.ObjectContext {
        private System.Data.Objects.ObjectSet<Category> _Categories1;

        private System.Data.Objects.ObjectSet<Comment> _Comments1;

        private System.Data.Objects.ObjectSet<Flashcard> _Flashcards1;

        public sqlflashcardsEntities() : 
                base("name=sqlflashcardsEntities", "sqlflashcardsEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public sqlflashcardsEntities(string connectionString) : 
                base(connectionString, "sqlflashcardsEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public sqlflashcardsEntities(System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "sqlflashcardsEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public System.Data.Objects.ObjectSet<Category> Categories1 {
            get {
                if ((this._Categories1 == null)) {
                    this._Categories1 = base.CreateObjectSet<Category>("Categories1");
                }
                return this._Categories1;
            }
        }

        public System.Data.Objects.ObjectSet<Comment> Comments1 {
            get {
                if ((this._Comments1 == null)) {
                    this._Comments1 = base.CreateObjectSet<Comment>("Comments1");
                }
                return this._Comments1;
            }
        }

        public System.Data.Objects.ObjectSet<Flashcard> Flashcards1 {
            get {
                if ((this._Flashcards1 == null)) {
                    this._Flashcards1 = base.CreateObjectSet<Flashcard>("Flashcards1");
                }
                return this._Flashcards1;
            }
        }

        public void AddToCategories1(Category category) {
            base.AddObject("Categories1", category);
        }

        public void AddToComments1(Comment comment) {
            base.AddObject("Comments1", comment);
        }

        public void AddToFlashcards1(Flashcard flashcard) {
            base.AddObject("Flashcards1", flashcard);
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="sqlflashcardsModel", Name="Category")]
    public class Category : global::System.Data.Objects.DataClasses.EntityObject {
        private int _sysID;

        private string _description;

        public static Category CreateCategory(int sysID, string description) {
            Category category = new Category();
            category.sysID = sysID;
            category.description = description;
            return category;
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int sysID {
            get {
                return this._sysID;
            }
            set {
                if ((this._sysID != value)) {
                    this.ReportPropertyChanging("sysID");
                    this._sysID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("sysID");
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string description {
            get {
                return this._description;
            }
            set {
                this.ReportPropertyChanging("description");
                this._description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("description");
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="sqlflashcardsModel", Name="Comment")]
    public class Comment : global::System.Data.Objects.DataClasses.EntityObject {
        private int _sysID;

        private int _flashcardID;

        private string _comment1;

        private string _author;

        private System.DateTime _dateAdded;

        public static Comment CreateComment(int sysID, int flashcardID, string comment1, string author, System.DateTime dateAdded) {
            Comment comment = new Comment();
            comment.sysID = sysID;
            comment.flashcardID = flashcardID;
            comment.comment1 = comment1;
            comment.author = author;
            comment.dateAdded = dateAdded;
            return comment;
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int sysID {
            get {
                return this._sysID;
            }
            set {
                if ((this._sysID != value)) {
                    this.ReportPropertyChanging("sysID");
                    this._sysID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("sysID");
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int flashcardID {
            get {
                return this._flashcardID;
            }
            set {
                this.ReportPropertyChanging("flashcardID");
                this._flashcardID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("flashcardID");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string comment1 {
            get {
                return this._comment1;
            }
            set {
                this.ReportPropertyChanging("comment1");
                this._comment1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("comment1");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string author {
            get {
                return this._author;
            }
            set {
                this.ReportPropertyChanging("author");
                this._author = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("author");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dateAdded {
            get {
                return this._dateAdded;
            }
            set {
                this.ReportPropertyChanging("dateAdded");
                this._dateAdded = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("dateAdded");
            }
        }

        /// <summary>
        /// Schema obtained from sqlflashcardsModel.FK_comments_flashcards
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("sqlflashcardsModel", "FK_comments_flashcards", "flashcards")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Flashcard flashcard {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Flashcard>("sqlflashcardsModel.FK_comments_flashcards", "flashcards").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Flashcard>("sqlflashcardsModel.FK_comments_flashcards", "flashcards").Value = value;
            }
        }

        /// <summary>
        /// Schema obtained from sqlflashcardsModel.FK_comments_flashcards
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Flashcard> flashcardReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Flashcard>("sqlflashcardsModel.FK_comments_flashcards", "flashcards");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Flashcard>("sqlflashcardsModel.FK_comments_flashcards", "flashcards", value);
                }
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="sqlflashcardsModel", Name="Flashcard")]
    public class Flashcard : global::System.Data.Objects.DataClasses.EntityObject {
        private int _sysID;

        private string _question;

        private string _answer;

        private string _source;

        private string _soureLink;

        private string _imageLink;

        private string _category;

        private string _createAuthor;

        private System.DateTime _createDate;

        private string _modifiedAuthor;

        private System.DateTime _modifiedDate;

        public static Flashcard CreateFlashcard(int sysID, string question, string answer, string source, string soureLink, string imageLink, string category, string createAuthor, System.DateTime createDate, string modifiedAuthor, System.DateTime modifiedDate) {
            Flashcard flashcard = new Flashcard();
            flashcard.sysID = sysID;
            flashcard.question = question;
            flashcard.answer = answer;
            flashcard.source = source;
            flashcard.soureLink = soureLink;
            flashcard.imageLink = imageLink;
            flashcard.category = category;
            flashcard.createAuthor = createAuthor;
            flashcard.createDate = createDate;
            flashcard.modifiedAuthor = modifiedAuthor;
            flashcard.modifiedDate = modifiedDate;
            return flashcard;
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int sysID {
            get {
                return this._sysID;
            }
            set {
                if ((this._sysID != value)) {
                    this.ReportPropertyChanging("sysID");
                    this._sysID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("sysID");
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string question {
            get {
                return this._question;
            }
            set {
                this.ReportPropertyChanging("question");
                this._question = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("question");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string answer {
            get {
                return this._answer;
            }
            set {
                this.ReportPropertyChanging("answer");
                this._answer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("answer");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string source {
            get {
                return this._source;
            }
            set {
                this.ReportPropertyChanging("source");
                this._source = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("source");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string soureLink {
            get {
                return this._soureLink;
            }
            set {
                this.ReportPropertyChanging("soureLink");
                this._soureLink = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("soureLink");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string imageLink {
            get {
                return this._imageLink;
            }
            set {
                this.ReportPropertyChanging("imageLink");
                this._imageLink = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("imageLink");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string category {
            get {
                return this._category;
            }
            set {
                this.ReportPropertyChanging("category");
                this._category = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("category");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string createAuthor {
            get {
                return this._createAuthor;
            }
            set {
                this.ReportPropertyChanging("createAuthor");
                this._createAuthor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("createAuthor");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime createDate {
            get {
                return this._createDate;
            }
            set {
                this.ReportPropertyChanging("createDate");
                this._createDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("createDate");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string modifiedAuthor {
            get {
                return this._modifiedAuthor;
            }
            set {
                this.ReportPropertyChanging("modifiedAuthor");
                this._modifiedAuthor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("modifiedAuthor");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime modifiedDate {
            get {
                return this._modifiedDate;
            }
            set {
                this.ReportPropertyChanging("modifiedDate");
                this._modifiedDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("modifiedDate");
            }
        }

        /// <summary>
        /// Schema obtained from sqlflashcardsModel.FK_comments_flashcards
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("sqlflashcardsModel", "FK_comments_flashcards", "comments")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Comment> comments {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Comment>("sqlflashcardsModel.FK_comments_flashcards", "comments");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Comment>("sqlflashcardsModel.FK_comments_flashcards", "comments", value);
                }
            }
        }
    }
}
