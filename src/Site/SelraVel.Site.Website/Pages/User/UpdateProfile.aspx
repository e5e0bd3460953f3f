<%@ Page Title="My Profile" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="UpdateProfile.aspx.cs" Inherits="SelraVel.Site.Presentation.Pages.User.UpdateProfile" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>My Profile</h2>
    <table>
        <tr><td>User name</td><td><asp:Label ID="lblUserName" runat="server" /></td></tr>
        <tr><td>E-mail</td><td><telerik:RadTextBox ID="radTxtEmail" runat="server" ReadOnly="true" /></td></tr>
        <tr><td>First name</td><td><telerik:RadTextBox ID="radTxtFirstName" runat="server" /></td></tr>
        <tr><td>Last name</td><td><telerik:RadTextBox ID="radTxtLastName" runat="server" /></td></tr>
        <tr><td>Mobile</td><td><telerik:RadTextBox ID="radTxtMobilePhone" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
    <asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click" />
    <asp:Label ID="lblStatus" runat="server" />
</asp:Content>
