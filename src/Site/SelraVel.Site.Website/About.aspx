<%@ Page Title="About" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="SelraVel.Site.Presentation.About" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>About SelraVel</h2>
    <p>SelraVel lists property adverts for sale and for rent. Members post and manage their own adverts; visitors search them, read the details and contact the poster.</p>
</asp:Content>
