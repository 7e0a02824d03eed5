<%@ Application Codebehind="Global.asax.cs" Inherits="ASP.global_asax" ClassName="Global" %>
