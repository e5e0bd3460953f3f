<%@ Page Title="Advert Detail" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="ViewAdvDetail.aspx.cs" Inherits="SelraVel.Site.Presentation.Pages.User.ViewAdvDetail" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Advert <asp:Label ID="lblAdvertisementID" runat="server" /> <asp:Label ID="lblPurpose" runat="server" /></h2>
    <table>
        <tr><td>Property type</td><td><asp:Label ID="lblPropertyType" runat="server" /><telerik:RadComboBox ID="RadComboBox1" runat="server" /></td></tr>
        <tr><td>Room type</td><td><asp:Label ID="lblRoomType" runat="server" /></td></tr>
        <tr><td>Estate</td><td><asp:Label ID="lblDistrict" runat="server" /></td></tr>
        <tr><td>Address</td><td><asp:Label ID="lblAddress" runat="server" /></td></tr>
        <tr><td>Size</td><td><asp:Label ID="lblSize" runat="server" /></td></tr>
        <tr><td>Bedrooms</td><td><asp:Label ID="lblNoOfBedRoom" runat="server" /></td></tr>
        <tr><td>Bathrooms</td><td><asp:Label ID="lblNoOfBathRoom" runat="server" /></td></tr>
        <tr><td>Price</td><td><asp:Label ID="lblPrice" runat="server" /></td></tr>
        <tr><td>Posted</td><td><asp:Label ID="lblPostedDate" runat="server" /> <asp:Label ID="lblPostedBy" runat="server" /></td></tr>
        <tr><td>Contact</td><td><asp:Label ID="lblContactEmail" runat="server" /> <asp:Label ID="lblContactPhone" runat="server" /></td></tr>
        <tr><td>Rating</td><td><telerik:RadRating ID="radRateRating" runat="server" Enabled="false" /></td></tr>
    </table>
    <asp:SqlDataSource ID="dsPropertyType" runat="server" ConnectionString="<%$ ConnectionStrings:SelraVelConnection %>" ProviderName="MySqlConnector"
        SelectCommand="SELECT PROP_TYPE_ID, DESCRIPTION FROM PROPERTY_TYPE WHERE IS_ACTIVE = 1 ORDER BY PROP_TYPE_ID" />
    <asp:Button ID="btnBack" runat="server" Text="Back" PostBackUrl="~/Pages/User/UserManageAds.aspx" />
</asp:Content>
