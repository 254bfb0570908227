/*
 * Lists per-symbol net positions from the Trade table in a grid. The calls must run in this order:
 * SetUserObject, then SetProductSession and GetLoggedInMode to build the owner filter, then
 * SetNetPositionDetails and BindReportGrid. The event handlers must be registered before binding.
 */
using System;
using System.Linq;
using System.Web.UI;
using FT.GenericBL;
using FT.TradingBL;
public partial class UserControls_NetPosition : UserControl
{
    public bool IsMobileDevice, IsTabletDevice;
    private User objUser;
    private string strModeFilter;

    public void SetUserObject(User objUserValue)
    {
        objUser = objUserValue;
    }
    public void RegisterGridEvents()
    {
        grdNetPosition.RowDataBound += (sender, e) =>
        {
            // Header and footer rows have no DataItem.
            if (e.Row.DataItem != null && (int)DataBinder.Eval(e.Row.DataItem, "NetQty") < 0)
            {
                e.Row.CssClass = "Short";
            }
        };
    }
    public void SetProductSession()
    {
        // A query-string value wins; otherwise the earlier session value is kept.
        Session["Product"] = Request.QueryString["Product"] ?? Session["Product"];
    }
    public void GetLoggedInMode()
    {
        // The filter ends inside an open quote, which SetNetPositionDetails closes. "Diet" in any
        // case selects UserCode.
        strModeFilter = Convert.ToString(Session["Product"]).ToUpper() == "DIET" ? "UserCode = '" + objUser.UserCode : "GroupCode = '" + objUser.GroupCode;
    }
    public void SetNetPositionDetails(string strProductType, string strPosition)
    {
        // For quantities 10, -4 and -6 on one symbol: BuyQty 10, SellQty 10, NetQty 0. That row
        // shows for "All" and for any value other than "Open".
        grdNetPosition.DataSource = (from dr in GenericConfigManager.GetTable("Trade").Select(strModeFilter + "' AND Product = '" + strProductType + "'")
            group Convert.ToInt32(dr["Qty"]) by dr["Symbol"].ToString() into g
            let NetQty = g.Sum()
            where strPosition == "All" || (NetQty != 0) == (strPosition == "Open")
            select new { Symbol = g.Key, BuyQty = g.Where(q => q > 0).Sum(), SellQty = -g.Where(q => q < 0).Sum(), NetQty }).ToList();
    }
    public void BindReportGrid()
    {
        grdNetPosition.DataBind();
    }
    public void SetColumnAttributes()
    {
        // Hides the second and third cells of every created row, header included.
        grdNetPosition.RowCreated += (sender, e) => e.Row.Cells[1].Visible = e.Row.Cells[2].Visible = false;
    }
}
