<%@ Application Language="C#" Inherits="InfoCenter.WebConsole.Global" %>
