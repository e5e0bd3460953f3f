<%@ Page Title="Change Password" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="SelraVel.Site.Presentation.Account.ChangePassword" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Change Password</h2>
    <asp:ChangePassword ID="ChangeUserPassword" runat="server" CancelDestinationPageUrl="~/"
        SuccessPageUrl="~/Account/ChangePasswordSuccess.aspx" ContinueDestinationPageUrl="~/Account/ChangePasswordSuccess.aspx" />
</asp:Content>
