<%@ Application Inherits="Valmetor.WebSignIn.MvcApplication" Language="C#" %>
