<%@ Page Title="Home" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="SelraVel.Site.Presentation._Default" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Search adverts</h2>
    <telerik:RadTabStrip ID="radTabAll" runat="server" MultiPageID="radMultiPageForSale">
        <Items>
            <asp:MenuItem Text="For Sale" Value="ForSale" Selected="true" />
            <asp:MenuItem Text="For Rent" Value="ForRent" />
        </Items>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="radMultiPageForSale" runat="server" ActiveViewIndex="0">
    <telerik:RadPageView ID="radPageForSale" runat="server">
        <table>
        <tr><td>Property type</td><td><telerik:RadComboBox ID="radCbxPropertyTypeForSale" runat="server" DataSourceID="dsProperty" DataTextField="DESCRIPTION" DataValueField="PROP_TYPE_ID" /></td></tr>
        <tr><td>Estate</td><td><telerik:RadComboBox ID="radCbxEstateForSale" runat="server" DataSourceID="dsEstateArea" DataTextField="DESCRIPTION" DataValueField="ESTATE_ID" /></td></tr>
        <tr><td>Price</td><td><telerik:RadTextBox ID="radTxtPriceMinForSale" runat="server" /> to <telerik:RadTextBox ID="radTxtPriceMaxForSale" runat="server" /></td></tr>
        <tr><td>Size</td><td><telerik:RadTextBox ID="radTxtMinSizeForSale" runat="server" /> to <telerik:RadTextBox ID="radTxtMaxSizeForSale" runat="server" /></td></tr>
        <tr><td>Bedrooms</td><td><telerik:RadTextBox ID="radTxtMinBedroomForSale" runat="server" /> to <telerik:RadTextBox ID="radTxtMaxBedroomForSale" runat="server" /></td></tr>
        <tr><td>Bathrooms</td><td><telerik:RadTextBox ID="radTxtMinBathroomForSale" runat="server" /> to <telerik:RadTextBox ID="radTxtMaxBathroomForSale" runat="server" /></td></tr>
        </table>
        <asp:SqlDataSource ID="dsProperty" runat="server" ConnectionString="<%$ ConnectionStrings:SelraVelConnection %>" ProviderName="MySqlConnector"
            SelectCommand="SELECT PROP_TYPE_ID, DESCRIPTION FROM PROPERTY_TYPE WHERE IS_ACTIVE = 1 ORDER BY PROP_TYPE_ID" />
        <asp:SqlDataSource ID="dsEstateArea" runat="server" ConnectionString="<%$ ConnectionStrings:SelraVelConnection %>" ProviderName="MySqlConnector"
            SelectCommand="SELECT ESTATE_ID, DESCRIPTION FROM ESTATE WHERE IS_ACTIVE = 1 ORDER BY DESCRIPTION" />
        <asp:Button ID="btnSearchForSale" runat="server" Text="Search" OnClick="btnSearchForSale_Click" />
        <asp:Button ID="btnResetForSale" runat="server" Text="Reset" OnClientClick="this.form.reset(); return false;" />
        <telerik:RadAjaxPanel ID="radPnlResult" runat="server">
            <telerik:RadGrid ID="radGridForSale" runat="server" OnNeedDataSource="radGridForSale_NeedDataSource">
                <MasterTableView>
                    <Columns>
                        <telerik:GridHyperLinkColumn HeaderText="Address" UniqueName="ADDRESS" DataTextField="ADDRESS" DataNavigateUrlFields="ADV_ID" DataNavigateUrlFormatString="PublicAdvDetails.aspx?AdvID={0}" />
                        <telerik:GridBoundColumn HeaderText="Property type" DataField="PROPERTY_TYPE" />
                        <telerik:GridBoundColumn HeaderText="Estate" DataField="ESTATE" />
                        <telerik:GridBoundColumn HeaderText="Price" DataField="PRICE" DataFormatString="{0:N0}" />
                        <telerik:GridBoundColumn HeaderText="Size" DataField="SIZE" DataFormatString="{0:N0}" />
                        <telerik:GridBoundColumn HeaderText="Bedrooms" DataField="NO_OF_BEDROOMS" />
                        <telerik:GridBoundColumn HeaderText="Bathrooms" DataField="NO_OF_BATHROOMS" />
                    </Columns>
                </MasterTableView>
            </telerik:RadGrid>
        </telerik:RadAjaxPanel>
    </telerik:RadPageView>
    <telerik:RadPageView ID="radPageForRent" runat="server">
        <table>
        <tr><td>Property type</td><td><telerik:RadComboBox ID="radCbxPropertyTypeForRent" runat="server" DataSourceID="SqlDataSource1" DataTextField="DESCRIPTION" DataValueField="PROP_TYPE_ID" /></td></tr>
        <tr><td>Estate</td><td><telerik:RadComboBox ID="radCbxEstateForRent" runat="server" DataSourceID="SqlDataSource2" DataTextField="DESCRIPTION" DataValueField="ESTATE_ID" /></td></tr>
        <tr><td>Price</td><td><telerik:RadTextBox ID="radTxtPriceMinForRent" runat="server" /> to <telerik:RadTextBox ID="radTxtPriceMaxForRent" runat="server" /></td></tr>
        <tr><td>Size</td><td><telerik:RadTextBox ID="radTxtMinSizeForRent" runat="server" /> to <telerik:RadTextBox ID="radTxtMaxSizeForRent" runat="server" /></td></tr>
        <tr><td>Bedrooms</td><td><telerik:RadTextBox ID="radTxtMinBedroomForRent" runat="server" /> to <telerik:RadTextBox ID="radTxtMaxBedroomForRent" runat="server" /></td></tr>
        <tr><td>Bathrooms</td><td><telerik:RadTextBox ID="radTxtMinBathroomForRent" runat="server" /> to <telerik:RadTextBox ID="radTxtMaxBathroomForRent" runat="server" /></td></tr>
        </table>
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:SelraVelConnection %>" ProviderName="MySqlConnector"
            SelectCommand="SELECT PROP_TYPE_ID, DESCRIPTION FROM PROPERTY_TYPE WHERE IS_ACTIVE = 1 ORDER BY PROP_TYPE_ID" />
        <asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:SelraVelConnection %>" ProviderName="MySqlConnector"
            SelectCommand="SELECT ESTATE_ID, DESCRIPTION FROM ESTATE WHERE IS_ACTIVE = 1 ORDER BY DESCRIPTION" />
        <asp:Button ID="btnSearchForRent" runat="server" Text="Search" OnClick="btnSearchForRent_Click" />
        <asp:Button ID="btnResetForRent" runat="server" Text="Reset" OnClientClick="this.form.reset(); return false;" />
        <telerik:RadAjaxPanel ID="RadAjaxPanel1" runat="server">
            <telerik:RadGrid ID="radGridForRent" runat="server" OnNeedDataSource="radGridForRent_NeedDataSource">
                <MasterTableView>
                    <Columns>
                        <telerik:GridHyperLinkColumn HeaderText="Address" UniqueName="ADDRESS" DataTextField="ADDRESS" DataNavigateUrlFields="ADV_ID" DataNavigateUrlFormatString="PublicAdvDetails.aspx?AdvID={0}" />
                        <telerik:GridBoundColumn HeaderText="Property type" DataField="PROPERTY_TYPE" />
                        <telerik:GridBoundColumn HeaderText="Estate" DataField="ESTATE" />
                        <telerik:GridBoundColumn HeaderText="Price" DataField="PRICE" DataFormatString="{0:N0}" />
                        <telerik:GridBoundColumn HeaderText="Size" DataField="SIZE" DataFormatString="{0:N0}" />
                        <telerik:GridBoundColumn HeaderText="Bedrooms" DataField="NO_OF_BEDROOMS" />
                        <telerik:GridBoundColumn HeaderText="Bathrooms" DataField="NO_OF_BATHROOMS" />
                    </Columns>
                </MasterTableView>
            </telerik:RadGrid>
        </telerik:RadAjaxPanel>
    </telerik:RadPageView>
    </telerik:RadMultiPage>
</asp:Content>
