<%@ Application Inherits="Global" %>
