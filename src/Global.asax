<%@ Application Language="C#" Inherits="IG14TestControls.Global" %>
