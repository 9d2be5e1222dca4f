<%@ Application Inherits="MidaRen.Global" %>
