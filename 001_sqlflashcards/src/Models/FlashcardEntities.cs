/*
 * Object context over the FlashcardEntities container that exposes the Categories, Comments and
 * Flashcards sets and an add helper for each. HomeController creates one context per action.
 * Queries go through the lazily built ObjectSet properties, inserts go through AddToFlashcards,
 * and SaveChanges then writes them.
 */
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
namespace sqlflashcards.Models
{
    public class FlashcardEntities : ObjectContext
    {
        /// <summary>
        /// The name= form looks up a connection string called FlashcardEntities in the application
        /// config, and the second argument names the default entity container.
        /// </summary>
        public FlashcardEntities()
            : base("name=FlashcardEntities", "FlashcardEntities")
        {
            // With lazy loading on, navigation properties such as Flashcard.Comments load on first
            // access, but only while this context has not been disposed.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public FlashcardEntities(string connectionString)
            : base(connectionString, "FlashcardEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public FlashcardEntities(EntityConnection connection)
            : base(connection, "FlashcardEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        private ObjectSet<Category> _Categories;
        private ObjectSet<Comment> _Comments;
        private ObjectSet<Flashcard> _Flashcards;
    
        public ObjectSet<Category> Categories
        {
            get
            {
                // Each set is created on first access, once per context, and is reused after that.
                if ((this._Categories == null))
                {
                    this._Categories = base.CreateObjectSet<Category>("Categories");
                }
                return this._Categories;
            }
        }
    
        public ObjectSet<Comment> Comments
        {
            get
            {
                if ((this._Comments == null))
                {
                    this._Comments = base.CreateObjectSet<Comment>("Comments");
                }
                return this._Comments;
            }
        }
    
        public ObjectSet<Flashcard> Flashcards
        {
            get
            {
                if ((this._Flashcards == null))
                {
                    this._Flashcards = base.CreateObjectSet<Flashcard>("Flashcards");
                }
                return this._Flashcards;
            }
        }
    
        public void AddToCategories(Category category)
        {
            // AddObject marks the entity as Added, and nothing reaches the database until
            // SaveChanges.
            base.AddObject("Categories", category);
        }
    
        public void AddToComments(Comment comment)
        {
            base.AddObject("Comments", comment);
        }
    
        public void AddToFlashcards(Flashcard flashcard)
        {
            base.AddObject("Flashcards", flashcard);
        }

    }
}
