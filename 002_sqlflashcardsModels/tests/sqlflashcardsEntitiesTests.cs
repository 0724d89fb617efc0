/*
 * Round-trip tests of the entity model against a live PostgreSQL. Each test saves through one
 * context and reads back through a new one, so the assertions see what the database stored rather
 * than objects still being tracked. Questions and descriptions carry a GUID so rows from repeated
 * runs can be told apart, since no row is removed afterwards. Every context is built from the
 * connection string read once into Connection.
 */
using System;
using System.Configuration;
using System.Linq;
using NUnit.Framework;
using sqlflashcards.Models;

namespace sqlflashcards.Tests
{
    // Through sqlflashcardsEntities against the PostgreSQL that the README's setup starts.
    [TestFixture]
    public class sqlflashcardsEntitiesTests
    {
        // EF4 on Mono maps "~" through System.Web when it is loaded (NUnit loads it), and from then on
        // this test domain's App.config can't be read: the connection string is read before that.
        static readonly string Connection = ConfigurationManager.ConnectionStrings["sqlflashcardsEntities"].ConnectionString;
        /// <summary>
        /// Both dates are whole seconds, so they compare equal after a trip through the timestamp
        /// column without any sub-second rounding.
        /// </summary>
        static readonly DateTime Created = new DateTime(2026, 12, 1, 9, 30, 15), Modified = new DateTime(2026, 12, 2, 17, 5, 45);

        static Flashcard NewFlashcard()
        {
            return Flashcard.CreateFlashcard(0, "Q" + Guid.NewGuid(), "A", "S", "http://example.org/s", "http://example.org/i.png", "C", "alice", Created, "bob", Modified);
        }

        [Test]
        public void FlashcardRoundTripsWithAllFields()
        {
            Flashcard stored = NewFlashcard();
            using (sqlflashcardsEntities db = new sqlflashcardsEntities(Connection))
            {
                db.AddToFlashcards1(stored);
                db.SaveChanges();
            }
            using (sqlflashcardsEntities db = new sqlflashcardsEntities(Connection))
            {
                Flashcard read = db.Flashcards1.Single(f => f.sysID == stored.sysID);
                // Two arrays compare all ten fields in one assertion. The expected values are
                // written out as literals, so a property mapped to the wrong column shows up. The
                // key used in the lookup is the one SaveChanges wrote back into stored.
                Assert.AreEqual(new object[] { stored.question, "A", "S", "http://example.org/s", "http://example.org/i.png", "C", "alice", Created, "bob", Modified },
                    new object[] { read.question, read.answer, read.source, read.soureLink, read.imageLink, read.category, read.createAuthor, read.createDate, read.modifiedAuthor, read.modifiedDate });
            }
        }

        [Test]
        public void CommentsReachTheirFlashcardAndBack()
        {
            Flashcard card = NewFlashcard();
            Comment second = Comment.CreateComment(0, 0, "second", "dave", Modified);
            using (sqlflashcardsEntities db = new sqlflashcardsEntities(Connection))
            {
                db.AddToFlashcards1(card);
                // The comments reach the card from the two sides of the association: the first
                // through the card's collection, the second added on its own and then pointed at
                // the card. Both must end up on the card.
                card.comments.Add(Comment.CreateComment(0, 0, "first", "carol", Created));
                db.AddToComments1(second);
                second.flashcard = card;
                db.SaveChanges();
            }
            using (sqlflashcardsEntities db = new sqlflashcardsEntities(Connection))
            {
                Flashcard read = db.Flashcards1.Single(f => f.sysID == card.sysID);
                // AreEquivalent ignores order, because the query asks for no particular order of
                // the comments.
                CollectionAssert.AreEquivalent(new[] { "first", "second" }, read.comments.Select(c => c.comment1));
            }
            // A third context loads the comment by itself, so the link back to the card is checked
            // from the comment's side.
            using (sqlflashcardsEntities db = new sqlflashcardsEntities(Connection))
            {
                Comment read = db.Comments1.Single(c => c.sysID == second.sysID);
                Assert.AreEqual(card.sysID, read.flashcardID);
                Assert.AreEqual(card.question, read.flashcard.question);
            }
        }

        [Test]
        public void CategoriesRoundTrip()
        {
            Category stored = Category.CreateCategory(0, "C" + Guid.NewGuid());
            using (sqlflashcardsEntities db = new sqlflashcardsEntities(Connection))
            {
                db.AddToCategories1(stored);
                db.SaveChanges();
            }
            using (sqlflashcardsEntities db = new sqlflashcardsEntities(Connection))
            {
                Assert.AreEqual(stored.description, db.Categories1.Single(c => c.sysID == stored.sysID).description);
            }
        }
    }
}
