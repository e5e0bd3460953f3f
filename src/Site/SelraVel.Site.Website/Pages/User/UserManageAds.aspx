<%@ Page Title="My Adverts" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="UserManageAds.aspx.cs" Inherits="SelraVel.Site.Presentation.Pages.User.UserManageAds" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>My Adverts</h2>
    <p>User: <asp:Label ID="LabelUserID" runat="server" /></p>
    <telerik:RadTabStrip ID="rtsSearchView" runat="server" MultiPageID="rmpSearch">
        <Items><asp:MenuItem Text="For Sale" Selected="true" /><asp:MenuItem Text="For Rent" /></Items>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="rmpSearch" runat="server" ActiveViewIndex="0">
    <telerik:RadPageView ID="rpvForSale" runat="server">
        <telerik:RadGrid ID="RadGridSale" runat="server" OnNeedDataSource="RadGridSale_NeedDataSource" OnItemDataBound="RadGridSale_ItemDataBound" OnDeleteCommand="RadGridSale_DeleteCommand">
            <MasterTableView><Columns>
                <telerik:GridBoundColumn HeaderText="ID" DataField="ADV_ID" />
                <telerik:GridBoundColumn HeaderText="Address" DataField="ADDRESS" />
                <telerik:GridBoundColumn HeaderText="Price" DataField="PRICE" DataFormatString="{0:N0}" />
                <telerik:GridHyperLinkColumn UniqueName="ViewColumn" Text="View" DataNavigateUrlFields="ADV_ID" DataNavigateUrlFormatString="ViewMyAdvertisement.aspx?AdvID={0}" />
                <telerik:GridHyperLinkColumn UniqueName="EditColumn" Text="Edit" DataNavigateUrlFields="ADV_ID" DataNavigateUrlFormatString="EditAdvertisement.aspx?AdvID={0}" />
                <telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Delete" />
            </Columns></MasterTableView>
        </telerik:RadGrid>
        <asp:Button ID="ButtonCreateNewSale" runat="server" Text="Create New Advert" OnClick="ButtonCreateNewSale_Click" />
    </telerik:RadPageView>
    <telerik:RadPageView ID="rpvForRent" runat="server">
        <telerik:RadGrid ID="RadGridRent" runat="server" OnNeedDataSource="RadGridRent_NeedDataSource" OnItemDataBound="RadGridRent_ItemDataBound" OnDeleteCommand="RadGridRent_DeleteCommand">
            <MasterTableView><Columns>
                <telerik:GridBoundColumn HeaderText="ID" DataField="ADV_ID" />
                <telerik:GridBoundColumn HeaderText="Address" DataField="ADDRESS" />
                <telerik:GridBoundColumn HeaderText="Price" DataField="PRICE" DataFormatString="{0:N0}" />
                <telerik:GridHyperLinkColumn UniqueName="ViewColumn" Text="View" DataNavigateUrlFields="ADV_ID" DataNavigateUrlFormatString="ViewMyAdvertisement.aspx?AdvID={0}" />
                <telerik:GridHyperLinkColumn UniqueName="EditColumn" Text="Edit" DataNavigateUrlFields="ADV_ID" DataNavigateUrlFormatString="EditAdvertisement.aspx?AdvID={0}" />
                <telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Delete" />
            </Columns></MasterTableView>
        </telerik:RadGrid>
        <asp:Button ID="ButtonCreateNewRent" runat="server" Text="Create New Advert" OnClick="ButtonCreateNewRent_Click" />
    </telerik:RadPageView>
    </telerik:RadMultiPage>
</asp:Content>
