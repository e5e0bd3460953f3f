<%@ Page Title="Error" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="Error.aspx.cs" Inherits="SelraVel.Site.Presentation.Error" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Error</h2>
    <p>An error happened while processing your request. Please retry or contact the administrator.</p>
</asp:Content>
