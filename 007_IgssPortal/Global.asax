<%@ Application Inherits="IgssPortal.Global" Language="C#" %>
