/*
 * End-to-end tests that drive the running flashcards site over HTTP on port 8080 and check the
 * HTML it sends back. Get and Post fetch pages, and Add posts a new card and reads its id back
 * from the page returned. Cards and Link pull ids, questions and hrefs out of that HTML with
 * regular expressions. Every question gets a fresh GUID, so each test can find its own cards among
 * whatever the shared database already holds.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NUnit.Framework;

namespace sqlflashcards.Tests
{
    // Through the web app as the README's start command serves it.
    [TestFixture]
    public class HomeControllerTests
    {
        const string Site = "http://127.0.0.1:8080";
        const string Database = "Host=localhost;Database=sqlflashcards;Username=sqlflashcards;Password=sqlflashcards";

        static string Get(string path)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(Site + path);
            }
        }

        static string Post(string path, string question, string answer)
        {
            using (WebClient client = new WebClient())
            {
                // Every post carries the same source and source link, so callers supply only the
                // question and the answer. UploadValues returns the raw response bytes, which are
                // decoded here as UTF-8.
                NameValueCollection form = new NameValueCollection { { "question", question }, { "answer", answer }, { "source", "S" }, { "sourceLink", "http://example.org/" } };
                return Encoding.UTF8.GetString(client.UploadValues(Site + path, form));
            }
        }

        static string NewQuestion()
        {
            return "Q" + Guid.NewGuid().ToString("N");
        }

        // The (id, question) pairs of the list page, in its order.
        static Tuple<int, string>[] Cards(string list)
        {
            // Each entry is expected as cardId=N"> followed by the question text up to the next
            // '<'. For example, cardId=42">Qabc< gives (42, "Qabc").
            return Regex.Matches(list, "cardId=(\\d+)\">([^<]*)<").Cast<Match>()
                .Select(m => Tuple.Create(int.Parse(m.Groups[1].Value), m.Groups[2].Value)).ToArray();
        }

        static int Add(string question)
        {
            // AddNew is expected to answer with the card list, so the new id is read from that
            // page. Single throws if the question is missing or listed twice, which is why
            // questions are made unique.
            return Cards(Post("/Home/AddNew", question, "answer to " + question)).Single(c => c.Item2 == question).Item1;
        }

        static string Link(string page, string text)
        {
            // The link text goes into the pattern as is, and the href is HTML-decoded so that an
            // &amp; in it becomes & before the link is requested. With no match the group is
            // empty, and Get then fetches the site root.
            return WebUtility.HtmlDecode(Regex.Match(page, "href=\"([^\"]*)\">" + text + "<").Groups[1].Value);
        }

        [Test]
        public void AddNewSavesCardsAndListShowsThemNewestFirst()
        {
            string[] questions = { NewQuestion(), NewQuestion(), NewQuestion() };
            foreach (string question in questions)
            {
                Add(question);
            }
            // Only this test's questions are kept, so cards left by other tests don't disturb the
            // order check: Q1, Q2, Q3 added in that order must be listed as Q3, Q2, Q1.
            string[] listed = Cards(Get("/Home/List")).Select(c => c.Item2).Where(questions.Contains).ToArray();
            CollectionAssert.AreEqual(questions.Reverse(), listed);
        }

        [Test]
        public void IndexStepsWithNextAndPrevious()
        {
            string first = NewQuestion(), second = NewQuestion();
            int id = Add(first);
            Add(second);
            string page = Get("/Home/Index?cardId=" + id);
            StringAssert.Contains("<h2>" + first + "</h2>", page);
            StringAssert.Contains("answer to " + first, page);
            page = Get(Link(page, "Next"));
            StringAssert.Contains("<h2>" + second + "</h2>", page);
            StringAssert.Contains("<h2>" + first + "</h2>", Get(Link(page, "Previous")));
        }

        [Test]
        public void IndexWithNoCardsSaysSo()
        {
            // The cards are set aside while the page is read, then put back.
            using (NpgsqlConnection connection = new NpgsqlConnection(Database))
            {
                connection.Open();
                // The real table is renamed aside and an empty table with the same columns takes
                // its name, so the site sees no cards and no row is deleted.
                new NpgsqlCommand("ALTER TABLE flashcards RENAME TO flashcards_saved; CREATE TABLE flashcards (LIKE flashcards_saved)", connection).ExecuteNonQuery();
                try
                {
                    StringAssert.Contains("There are no cards yet.", Get("/"));
                }
                finally
                {
                    // This runs even when the assertion fails. If it fails itself, the real cards
                    // stay under flashcards_saved.
                    new NpgsqlCommand("DROP TABLE flashcards; ALTER TABLE flashcards_saved RENAME TO flashcards", connection).ExecuteNonQuery();
                }
            }
        }

        [Test]
        public void IndexClampsCardIdToFirstAndLastCard()
        {
            string last = NewQuestion();
            int id = Add(last);
            string first = Cards(Get("/Home/List")).Last().Item2;
            // Out-of-range ids must clamp. Next with id + 1000 shows the card just added, taken as
            // the newest. Previous with -1000 shows the oldest card, which is the last entry of
            // the newest-first list.
            StringAssert.Contains("<h2>" + last + "</h2>", Get("/Home/Index?direction=Next&cardId=" + (id + 1000)));
            StringAssert.Contains("<h2>" + first + "</h2>", Get("/Home/Index?direction=Previous&cardId=-1000"));
        }

        [Test]
        public void EditSavesCard()
        {
            string question = NewQuestion();
            int id = Add(question);
            StringAssert.Contains(question + "</textarea>", Get(Link(Get("/Home/Index?cardId=" + id), "Edit this card")));
            Post("/Home/Edit?CardId=" + id, question, "edited answer");
            StringAssert.Contains("<p>edited answer</p>", Get("/Home/Index?cardId=" + id));
        }

        [Test]
        public void EmptyFieldShowsItsErrorAndSavesNothing()
        {
            string question = NewQuestion();
            StringAssert.Contains("is invalid.</span>", Post("/Home/AddNew", question, ""));
            StringAssert.DoesNotContain(question, Get("/Home/List"));

            int id = Add(question);
            StringAssert.Contains("is invalid.</span>", Post("/Home/Edit?CardId=" + id, question, ""));
            StringAssert.Contains("<p>answer to " + question + "</p>", Get("/Home/Index?cardId=" + id));
        }

        [Test]
        public void UnhandledErrorShowsErrorView()
        {
            // Edit with CardId=0 is expected to fail on the server. WebClient throws on the 500
            // status, and the error page is read from the response held by the exception.
            WebException error = Assert.Throws<WebException>(() => Get("/Home/Edit?CardId=0"));
            Assert.AreEqual(HttpStatusCode.InternalServerError, ((HttpWebResponse)error.Response).StatusCode);
            using (StreamReader reader = new StreamReader(error.Response.GetResponseStream()))
            {
                StringAssert.Contains("an error occurred while processing your request", reader.ReadToEnd());
            }
        }
    }
}
