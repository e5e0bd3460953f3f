<%@ Page Title="Reports" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="Reporting.aspx.cs" Inherits="SelraVel.Site.Presentation.Pages.Admin.Reporting" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Reports</h2>
    <telerik:RadComboBox ID="ddlReportType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlReportType_SelectedIndexChanged">
        <asp:ListItem Value="0" Text="Choose a report" /><asp:ListItem Value="1" Text="Top 5 most viewed adverts" /><asp:ListItem Value="2" Text="Top 5 highest rated adverts" />
    </telerik:RadComboBox>
    <div id="divMost5View" runat="server">
        Purpose <telerik:RadComboBox ID="ddlMostViewPurpose" runat="server"><asp:ListItem Value="1" Text="For Sale" /><asp:ListItem Value="2" Text="For Rent" /></telerik:RadComboBox>
        Posted from <telerik:RadDatePicker ID="dtStart" runat="server" /> to <telerik:RadDatePicker ID="dtEnd" runat="server" />
        <asp:Button ID="btnViewChart1" runat="server" Text="View" />
        <asp:SqlDataSource ID="dsTop5MostViewAds" runat="server" ConnectionString="<%$ ConnectionStrings:SelraVelConnection %>" ProviderName="MySqlConnector"
            SelectCommand="SELECT ADV_ID, ADDRESS, VIEW_COUNT FROM ADVERTISEMENT WHERE PURPOSE_ID = @purpose AND POSTED_DATE BETWEEN @start AND @end ORDER BY VIEW_COUNT DESC LIMIT 5">
            <SelectParameters>
                <asp:ControlParameter Name="purpose" ControlID="ddlMostViewPurpose" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="start" ControlID="dtStart" PropertyName="SelectedDate" />
                <asp:ControlParameter Name="end" ControlID="dtEnd" PropertyName="SelectedDate" />
            </SelectParameters>
        </asp:SqlDataSource>
        <telerik:RadChart ID="RadChart1" runat="server" DataSourceID="dsTop5MostViewAds" DefaultType="Bar" DataLabelsColumn="ADDRESS" DataYColumn="VIEW_COUNT" />
    </div>
    <div id="divHighestRated5Ads" runat="server">
        Purpose <telerik:RadComboBox ID="ddlHighestRated" runat="server"><asp:ListItem Value="1" Text="For Sale" /><asp:ListItem Value="2" Text="For Rent" /></telerik:RadComboBox>
        Posted from <telerik:RadDatePicker ID="dtHighestRateStart" runat="server" /> to <telerik:RadDatePicker ID="dtHighestRateEnd" runat="server" />
        <asp:Button ID="btnViewChart2" runat="server" Text="View" />
        <div id="divPercentage" runat="server">
            <telerik:RadGrid ID="RadGrid1" runat="server" DataSourceID="dsTop5HighestRated">
                <MasterTableView><Columns>
                    <telerik:GridBoundColumn HeaderText="ID" DataField="ADV_ID" />
                    <telerik:GridBoundColumn HeaderText="Address" DataField="ADDRESS" />
                    <telerik:GridBoundColumn HeaderText="Average rating" DataField="AVG_RATING" />
                </Columns></MasterTableView>
            </telerik:RadGrid>
        </div>
        <asp:SqlDataSource ID="dsTop5HighestRated" runat="server" ConnectionString="<%$ ConnectionStrings:SelraVelConnection %>" ProviderName="MySqlConnector"
            SelectCommand="SELECT ADV_ID, ADDRESS, AVG_RATING FROM ADVERTISEMENT WHERE PURPOSE_ID = @purpose AND POSTED_DATE BETWEEN @start AND @end ORDER BY AVG_RATING DESC LIMIT 5">
            <SelectParameters>
                <asp:ControlParameter Name="purpose" ControlID="ddlHighestRated" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="start" ControlID="dtHighestRateStart" PropertyName="SelectedDate" />
                <asp:ControlParameter Name="end" ControlID="dtHighestRateEnd" PropertyName="SelectedDate" />
            </SelectParameters>
        </asp:SqlDataSource>
    </div>
</asp:Content>
