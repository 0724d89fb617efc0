<%@ Application Codebehind="Global.asax.cs" Inherits="sqlflashcards.MvcApplication" Language="C#" %>
