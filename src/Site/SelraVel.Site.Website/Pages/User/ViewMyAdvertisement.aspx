<%@ Page Title="My Advert" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="ViewMyAdvertisement.aspx.cs" Inherits="SelraVel.Site.Presentation.Pages.User.ViewMyAdvertisement" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Advert <asp:Label ID="lblAdvID" runat="server" /> - <asp:Label ID="lblPurpose" runat="server" /></h2>
    <telerik:RadRotator ID="radRotator" runat="server">
        <ItemTemplate><telerik:RadRotatorItem ID="RadItem1" runat="server"><asp:Image ID="imgAdv" runat="server" ImageUrl='<%# Eval("IMAGE_PATH") %>' Width="200" /></telerik:RadRotatorItem></ItemTemplate>
    </telerik:RadRotator>
    <table>
        <tr><td>Property type</td><td><asp:Label ID="lblPropType" runat="server" /></td></tr>
        <tr><td>Room type</td><td><asp:Label ID="lblRoomType" runat="server" /></td></tr>
        <tr><td>Estate</td><td><asp:Label ID="lblEstate" runat="server" /></td></tr>
        <tr><td>Address</td><td><asp:Label ID="lblAddress" runat="server" /></td></tr>
        <tr><td>Size</td><td><asp:Label ID="lblSize" runat="server" /></td></tr>
        <tr><td>Bedrooms</td><td><asp:Label ID="lblNumBedRm" runat="server" /></td></tr>
        <tr><td>Bathrooms</td><td><asp:Label ID="lblNumBathRm" runat="server" /></td></tr>
        <tr><td>Price</td><td><asp:Label ID="lblPrice" runat="server" /></td></tr>
        <tr><td>Posted</td><td><asp:Label ID="lblPostDt" runat="server" /></td></tr>
        <tr><td>Rating</td><td><telerik:RadRating ID="RadRating" runat="server" Enabled="false" /></td></tr>
    </table>
    <asp:Label ID="lblFeedback" runat="server" />
    <telerik:RadGrid ID="radGridFeedback" runat="server" OnNeedDataSource="radGridFeedback_NeedDataSource">
        <MasterTableView><Columns>
            <telerik:GridBoundColumn HeaderText="By" DataField="UserName" />
            <telerik:GridBoundColumn HeaderText="Comment" DataField="CONTENT" />
            <telerik:GridBoundColumn HeaderText="Posted" DataField="POSTED_DATE" DataFormatString="{0:dd-MMM-yyyy HH:mm}" />
        </Columns></MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="Button1_Click" />
</asp:Content>
