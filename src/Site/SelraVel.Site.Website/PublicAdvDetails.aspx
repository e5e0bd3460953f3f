<%@ Page Title="Advert" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="PublicAdvDetails.aspx.cs" Inherits="SelraVel.Site.Presentation.PublicAdvDetails" %>
<%@ Register TagPrefix="uc" TagName="Comment" Src="~/UserControls/Comment.ascx" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Advert <asp:Label ID="lblAdvertisementID" runat="server" /> - <asp:Label ID="lblPurpose" runat="server" /></h2>
    <table>
        <tr><td>Property type</td><td><asp:Label ID="lblPropertyType" runat="server" /></td></tr>
        <tr><td>Room type</td><td><asp:Label ID="lblRoomType" runat="server" /></td></tr>
        <tr><td>Estate</td><td><asp:Label ID="lblDistrict" runat="server" /></td></tr>
        <tr><td>Address</td><td><asp:Label ID="lblAddress" runat="server" /></td></tr>
        <tr><td>Size</td><td><asp:Label ID="lblSize" runat="server" /></td></tr>
        <tr><td><asp:Image ID="imgBedroom" runat="server" ImageUrl="~/Images/blank.png" AlternateText="Bedrooms" /></td><td><asp:Label ID="lblNoOfBedRoom" runat="server" /></td></tr>
        <tr><td><asp:Image ID="imgBathroom" runat="server" ImageUrl="~/Images/blank.png" AlternateText="Bathrooms" /></td><td><asp:Label ID="lblNoOfBathRoom" runat="server" /></td></tr>
        <tr><td>Price</td><td><asp:Label ID="lblPrice" runat="server" /></td></tr>
        <tr><td>Posted</td><td><asp:Label ID="lblPostedDate" runat="server" /> by <asp:Label ID="lblPostedBy" runat="server" /></td></tr>
        <tr><td>Contact</td><td><asp:HyperLink ID="lnkContactEmail" runat="server" /> <asp:Label ID="lblContactPhone" runat="server" /></td></tr>
        <tr><td>Views</td><td><asp:Label ID="lblViewCount" runat="server" /></td></tr>
        <tr><td>Rating</td><td><telerik:RadRating ID="radRateRating" runat="server" AutoPostBack="true" OnRate="radRateRating_Rate" /></td></tr>
    </table>
    <h3>Comments</h3>
    <telerik:RadGrid ID="rgdComments" runat="server" OnNeedDataSource="rgdComments_NeedDataSource">
        <MasterTableView><Columns>
            <telerik:GridBoundColumn HeaderText="By" DataField="UserName" />
            <telerik:GridBoundColumn HeaderText="Comment" DataField="CONTENT" />
            <telerik:GridBoundColumn HeaderText="Posted" DataField="POSTED_DATE" DataFormatString="{0:dd-MMM-yyyy HH:mm}" />
        </Columns></MasterTableView>
    </telerik:RadGrid>
    <uc:Comment ID="ucComment" runat="server" />
</asp:Content>
