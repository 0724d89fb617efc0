/*
 * An empty class with only a parameterless constructor; it holds nothing.
 */
namespace sqlflashcards.Models
{
    public class Flashcards
    {
        public Flashcards()
        {
        }
    }
}
