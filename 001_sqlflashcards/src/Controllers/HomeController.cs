/*
 * Serves a flashcard browser over the Flashcards set: Index shows one card chosen by id and
 * direction, AddNew and Edit create and update cards and then redirect to List, and List shows all
 * cards with the highest id first. Each action opens its own FlashcardEntities context in a using
 * block, so no entity state carries over between requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using sqlflashcards.Models;


namespace sqlflashcards.Controllers
{
    public class HomeController : Controller
    {
        //
        // GET: /Home/
        [HttpGet]
        public ActionResult Index(int cardId = 1, string direction = "Next")
        {
            using (FlashcardEntities db = new FlashcardEntities())
            {
                Flashcard last = db.Flashcards.OrderByDescending(u => u.sysID).FirstOrDefault();
                // An empty table gives no last card, and the view then gets a null model.
                if (last == null)
                {
                    return View();
                }

                int Pmax = last.sysID;
                int Pmin = db.Flashcards.OrderBy(u => u.sysID).First().sysID;

                // Clamping to the lowest and highest ids guarantees that the query below finds a
                // row: with ids 1, 2 and 5, cardId 9 becomes 5 and cardId 0 becomes 1.
                if (Pmax < cardId)
                {
                    cardId = Pmax;
                }

                if (Pmin > cardId)
                {
                    cardId = Pmin;
                }

                Flashcard card;
                
                // Ids need not be contiguous, so the nearest existing card is taken. Any direction
                // other than exactly "Next" searches backward: with ids 1, 2 and 5 and cardId 3,
                // "Next" picks 5 and any other value picks 2.
                if (direction == "Next")
                {
                    card = db.Flashcards.Where(p => p.sysID >= cardId).OrderBy(p => p.sysID).Take(1).Single();
                }
                else
                {
                    card = db.Flashcards.Where(p => p.sysID <= cardId).OrderByDescending(p => p.sysID).Take(1).Single();
                }
                
                return View(card); 
            }
        }

        public ActionResult AddNew()
        {
            return View();
        }
        
        [HttpPost]
        public ActionResult AddNew(Flashcard card)
        {
            if (ModelState.IsValid)
            {
                using (FlashcardEntities db = new FlashcardEntities())
                {
                    db.AddToFlashcards(card);
                    db.SaveChanges();
                    return RedirectToAction("List");
                }
            }
            else
                return View(card);
        }

        public ActionResult Edit(int CardId)
        {
            using (FlashcardEntities db = new FlashcardEntities())
            {
                var card = db.Flashcards.Single(p => p.sysID == CardId);
                return View(card);      
            }
        }
        
        [HttpPost]
        public ActionResult Edit(int CardId, FormCollection collection)
        {
            using (FlashcardEntities db = new FlashcardEntities())
            {
                var card = db.Flashcards.Single(p => p.sysID == CardId);
                // TryUpdateModel copies the posted form values onto the tracked card and records
                // binding errors in ModelState. SaveChanges then writes only the properties that
                // the change tracker saw change.
                TryUpdateModel(card);
            
                if (ModelState.IsValid)
                {
                    db.SaveChanges();
                    return RedirectToAction("List");
                }
                else
                    return View(card);
            }
        }
        
        public ActionResult List()
        {
            using (FlashcardEntities db = new FlashcardEntities())
            {
                var cards = db.Flashcards.OrderByDescending(p => p.sysID).ToList();
                return View(cards);
            }
        }
    }
}
