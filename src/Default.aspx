<%@ Page Language="C#" CodeBehind="Default.aspx.cs" Inherits="_default" %>
