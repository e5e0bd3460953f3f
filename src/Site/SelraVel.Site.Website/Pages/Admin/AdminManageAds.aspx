<%@ Page Title="Manage Ads" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="AdminManageAds.aspx.cs" Inherits="SelraVel.Site.Presentation.Pages.Admin.AdminManageAds" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Manage Ads</h2>
    <p>Administrator: <asp:Label ID="LabelUserID" runat="server" /></p>
    <telerik:RadTabStrip ID="rtsSearchView" runat="server" MultiPageID="rmpSearch">
        <Items><asp:MenuItem Text="For Sale" Selected="true" /><asp:MenuItem Text="For Rent" /></Items>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="rmpSearch" runat="server" ActiveViewIndex="0">
    <telerik:RadPageView ID="rpvForSale" runat="server">
        <telerik:RadGrid ID="RadGridSale" runat="server" DataSourceID="dsUserAdv">
            <MasterTableView><Columns>
                <telerik:GridBoundColumn HeaderText="ID" DataField="ADV_ID" />
                <telerik:GridHyperLinkColumn HeaderText="Address" UniqueName="ADDRESS" DataTextField="ADDRESS" DataNavigateUrlFields="ADV_ID" DataNavigateUrlFormatString="~/PublicAdvDetails.aspx?AdvID={0}" />
                <telerik:GridBoundColumn HeaderText="Posted by" DataField="UserName" />
                <telerik:GridBoundColumn HeaderText="Price" DataField="PRICE" DataFormatString="{0:N0}" />
                <telerik:GridBoundColumn HeaderText="Views" DataField="VIEW_COUNT" />
            </Columns></MasterTableView>
        </telerik:RadGrid>
        <asp:SqlDataSource ID="dsUserAdv" runat="server" ConnectionString="<%$ ConnectionStrings:SelraVelConnection %>" ProviderName="MySqlConnector"
            SelectCommand="SELECT a.ADV_ID, a.ADDRESS, a.PRICE, a.VIEW_COUNT, u.UserName FROM ADVERTISEMENT a JOIN aspnet_Users u ON u.UserId = a.USER_ID WHERE a.PURPOSE_ID = 1 ORDER BY a.ADV_ID" />
        <asp:Button ID="ButtonCreateNew0" runat="server" Text="Create New Advert" PostBackUrl="~/Pages/User/UserCreateNewAdv.aspx" />
    </telerik:RadPageView>
    <telerik:RadPageView ID="rpvForRent" runat="server">
        <telerik:RadGrid ID="RadGridRent" runat="server" DataSourceID="dsUserAdvRent">
            <MasterTableView><Columns>
                <telerik:GridBoundColumn HeaderText="ID" DataField="ADV_ID" />
                <telerik:GridHyperLinkColumn HeaderText="Address" UniqueName="ADDRESS" DataTextField="ADDRESS" DataNavigateUrlFields="ADV_ID" DataNavigateUrlFormatString="~/PublicAdvDetails.aspx?AdvID={0}" />
                <telerik:GridBoundColumn HeaderText="Posted by" DataField="UserName" />
                <telerik:GridBoundColumn HeaderText="Price" DataField="PRICE" DataFormatString="{0:N0}" />
                <telerik:GridBoundColumn HeaderText="Views" DataField="VIEW_COUNT" />
            </Columns></MasterTableView>
        </telerik:RadGrid>
        <asp:SqlDataSource ID="dsUserAdvRent" runat="server" ConnectionString="<%$ ConnectionStrings:SelraVelConnection %>" ProviderName="MySqlConnector"
            SelectCommand="SELECT a.ADV_ID, a.ADDRESS, a.PRICE, a.VIEW_COUNT, u.UserName FROM ADVERTISEMENT a JOIN aspnet_Users u ON u.UserId = a.USER_ID WHERE a.PURPOSE_ID = 2 ORDER BY a.ADV_ID" />
        <asp:Button ID="ButtonCreateNew" runat="server" Text="Create New Advert" PostBackUrl="~/Pages/User/UserCreateNewAdv.aspx" />
    </telerik:RadPageView>
    </telerik:RadMultiPage>
</asp:Content>
