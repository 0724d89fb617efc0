-- The 002 library's database (sqlflashcardsmodels), for PostgreSQL.
CREATE TABLE IF NOT EXISTS categories ("sysID" serial PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS flashcards ("sysID" serial PRIMARY KEY, question text NOT NULL, answer text NOT NULL, source text NOT NULL, "soureLink" text NOT NULL,
    "imageLink" text NOT NULL, category text NOT NULL, "createAuthor" text NOT NULL, "createDate" timestamp NOT NULL, "modifiedAuthor" text NOT NULL, "modifiedDate" timestamp NOT NULL);
CREATE TABLE IF NOT EXISTS comments ("sysID" serial PRIMARY KEY, "flashcardID" int4 NOT NULL REFERENCES flashcards ("sysID"), comment text NOT NULL, author text NOT NULL, "dateAdded" timestamp NOT NULL);
