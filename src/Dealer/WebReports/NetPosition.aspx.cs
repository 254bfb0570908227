/*
 * Serves a net position report page. On every request it detects mobile or tablet clients,
 * resolves the current user and hands that user to npUserControl, which then sets up its grid
 * events, product session and login mode. On the first load it fills the product type list and
 * binds the report for the default selections, and the submit button rebinds it for the chosen
 * product type and position. When the session product is "DIET", the user is rebuilt from session
 * values and two client scripts are registered. Exceptions in page load, product loading and
 * binding are written to the error log and swallowed.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FT.GenericBL;
using FT.TradingBL;
using FTWebControl;
public partial class NetPosition : FT.BasePage
{
    protected string strCSS = string.Empty;
    /// <summary>
    /// Protected, so the page markup can reach it; filled from the user's allowed logins, and the
    /// next field from allowed exchanges.
    /// </summary>
    protected string strLoginAllowed = string.Empty;
    protected string strMktDataAllowed = string.Empty;
    private User objUser;
    protected bool IsMobileRequest = false;
    protected bool IsTabletRequest = false;

    protected void Page_Load(object sender, EventArgs e)
    {

        try
        {
            cmbPosition.Focus();
            IsMobileRequest = FT.Utility.IsMobileDevice();
            IsTabletRequest = FT.Utility.IsTabletDevice();
            strCSS = FT.Utility.IncludeCSS("Grid");
            npUserControl.IsMobileDevice = IsMobileRequest;
            npUserControl.IsTabletDevice = IsTabletRequest;
            if (IsMobileRequest)
            {
                this.PMUC1.CreatePageMenu("Reports");
                // Column attributes are adjusted only for mobile clients; tablets keep the default
                // layout.
                npUserControl.SetColumnAttributes();
            }
            
            objUser = FT.SessionManager.GetLoggedinUser;
            // Computed before the DIET branch, so both permission strings come from the session's
            // logged-in user, not from the rebuilt one.
            this.strLoginAllowed = CommonMethods.ReturnLoginAllowedArray(objUser.LoginAllowed);
            this.strMktDataAllowed = CommonMethods.ReturnLoginAllowedArray(objUser.ExchangesAllowed);


            // Convert.ToString turns a missing session value into an empty string, so an absent
            // Product simply skips this branch.
            if (Convert.ToString(Session["Product"]).ToUpper() == "DIET")
            {
                // Each blank field of the rebuilt user falls back to the logged-in user's value
                // below.
                objUser = new User(Session["UserID"].ToString(), Session["GroupId"].ToString(), false, true, "", "");

                if (objUser.UserId == "")
                {
                    objUser.UserId = FT.SessionManager.GetLoggedinUser.UserId;
                }

                if (objUser.GroupId == "")
                {
                    objUser.GroupId = FT.SessionManager.GetLoggedinUser.GroupId;
                }

                if (objUser.UserCode == "")
                {
                    objUser.UserCode = FT.SessionManager.GetLoggedinUser.UserCode;
                }

                if (objUser.GroupCode == "")
                {
                    objUser.GroupCode = FT.SessionManager.GetLoggedinUser.GroupCode;
                }
            }


            // Runs on postbacks too, so the control is configured before a click handler, which
            // fires after Page_Load, rebinds it.
            npUserControl.SetUserObject(objUser);
            npUserControl.RegisterGridEvents();
            npUserControl.SetProductSession();
            npUserControl.GetLoggedInMode();

            if (!Page.IsPostBack)            
            {
                LoadProductType(objUser);
                // Uses the selection set by LoadProductType, which picks the user's report
                // product.
                BindNetPositionDetails(cmbProductType.SelectedValue, cmbPosition.SelectedValue);

                if (Convert.ToString(Session["Product"]).ToUpper() == "DIET")
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "js1", "<script src='" + JSFolder + "DataManager.js'></script>");
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "js2", "<script src='" + JSFolder + "mwManager.js'></script>");
                }
            }
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("NetPosition.aspx", "Page_Load", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
    private void LoadProductType(User objUser)
    {
        try
        {            
            DataTable dt = CommonMethods.GetProductType(objUser.ManagerVersion, false);

            // DataBind reads the table's default view, so this filter drops the OFS product from
            // the list.
            dt.DefaultView.RowFilter = "Text not in ('OFS')";
            cmbProductType.DataSource = dt;
            cmbProductType.DataTextField = "Text";
            cmbProductType.DataValueField = "Value";
            cmbProductType.DataBind();
            cmbProductType.Text = objUser.UserReportProduct;
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("NetPosition", "LoadProductType", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
    private void BindNetPositionDetails(string strSelProductType, string strSelPosition)
    {
        try
        {
            npUserControl.SetNetPositionDetails(strSelProductType, strSelPosition);
            npUserControl.BindReportGrid();
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("NetPosition", "BindNetPositionDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }


    }
    protected void imgSubmit_Click(object sender, EventArgs e)
    {
        if (Convert.ToString(Session["Product"]).ToUpper() == "DIET")
        {
            // Same keys as in Page_Load, so each script is registered at most once per response.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "js1", "<script src='" + JSFolder + "DataManager.js'></script>");
            Page.ClientScript.RegisterStartupScript(this.GetType(), "js2", "<script src='" + JSFolder + "mwManager.js'></script>");
        }
        // Rebinds with the current selections.
        BindNetPositionDetails(cmbProductType.SelectedValue, cmbPosition.SelectedValue);
    }
    protected void btnBack_Click(object sender, EventArgs e)
    {
        this.Response.Redirect("~/LBS/NetNetM.aspx?MenuId=506&Page=General");
    }
   
}
