/*
 * Saves a category, one flashcard and two comments in a single SaveChanges and keeps the keys the
 * database assigned. It then reads them back through a second context, which starts with nothing
 * tracked, so the printed values come from the database rather than from the objects just saved.
 */
using System;
using System.Linq;
using sqlflashcards.Models;

namespace sqlflashcardsExample
{
    // Stores a category, a flashcard with all its fields and two comments on it through
    // sqlflashcardsEntities, then reads them back from the database and prints them.
    class Program
    {
        static void Main()
        {
            DateTime now = DateTime.Now;
            int categoryId, cardId;
            using (sqlflashcardsEntities db = new sqlflashcardsEntities())
            {
                Category category = Category.CreateCategory(0, "SQL basics");
                db.AddToCategories1(category);
                // The card's category field gets the category's description text, not its key, so
                // the two are tied only by that string.
                Flashcard card = Flashcard.CreateFlashcard(0, "Which statement reads rows from a table?", "SELECT", "PostgreSQL manual",
                    "https://www.postgresql.org/docs/current/sql-select.html", "select.png", category.description, "alice", now, "bob", now);
                db.AddToFlashcards1(card);
                // The comments are added through the card's collection, so the same SaveChanges
                // inserts them along with the card.
                card.comments.Add(Comment.CreateComment(0, 0, "Add an example with WHERE.", "carol", now));
                card.comments.Add(Comment.CreateComment(0, 0, "Good card.", "dave", now));
                db.SaveChanges();
                // These are read only after SaveChanges, which copies the keys the database
                // generated back into the objects.
                categoryId = category.sysID;
                cardId = card.sysID;
            }

            using (sqlflashcardsEntities db = new sqlflashcardsEntities())
            {
                Category category = db.Categories1.Single(c => c.sysID == categoryId);
                Console.WriteLine("Category {0}: {1}", category.sysID, category.description);
                Flashcard card = db.Flashcards1.Single(f => f.sysID == cardId);
                Console.WriteLine("Flashcard {0}: {1} -> {2}", card.sysID, card.question, card.answer);
                Console.WriteLine("  source {0} ({1}), image {2}, category {3}", card.source, card.soureLink, card.imageLink, card.category);
                Console.WriteLine("  created by {0} on {1}, modified by {2} on {3}", card.createAuthor, card.createDate, card.modifiedAuthor, card.modifiedDate);
                foreach (Comment comment in card.comments)
                {
                    Console.WriteLine("  comment {0} on flashcard {1}, by {2} on {3}: {4}", comment.sysID, comment.flashcard.sysID, comment.author, comment.dateAdded, comment.comment1);
                }
            }
        }
    }
}
