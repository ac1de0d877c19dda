<%@ Application Inherits="TorveTro.EPiServerApplication" Language="C#" %>
