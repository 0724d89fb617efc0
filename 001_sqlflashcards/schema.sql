-- The web app's database (sqlflashcards), for PostgreSQL.
CREATE TABLE IF NOT EXISTS categories ("sysID" serial PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS flashcards ("sysID" serial PRIMARY KEY, question text NOT NULL, answer text NOT NULL, source text NOT NULL, "sourceLink" text NOT NULL);
CREATE TABLE IF NOT EXISTS comments ("sysID" serial PRIMARY KEY, "flashcardID" int4 NOT NULL REFERENCES flashcards ("sysID"), comment text NOT NULL, author text NOT NULL, "dateAdded" timestamp NOT NULL);
