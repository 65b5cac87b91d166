<%@ Application Inherits="SearchDemo.MvcApplication" %>
