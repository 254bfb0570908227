/*
 * Shared web helpers: user-agent checks, stylesheet tags, the session's logged-in user, error
 * logging to a text file, and reading named tables from App_Data/Dealer.xml. GetTable rereads the
 * XML on each call. User and CommonMethods both query those tables with DataTable.Select filter
 * strings.
 */
using System;
using System.Data;
using System.Web;
using FT.GenericBL;
namespace FT
{
    public class BasePage : System.Web.UI.Page
    {
        protected string JSFolder = VirtualPathUtility.ToAbsolute("~/JS/");
    }
    public class Utility
    {
        public static bool IsMobileDevice()
        {
            return HttpContext.Current.Request.UserAgent.Contains("Mobi");
        }
        public static bool IsTabletDevice()
        {
            return HttpContext.Current.Request.UserAgent.Contains("Tablet");
        }
        public static string IncludeCSS(string strName)
        {
            // For strName "Grid" the tag points at /CSS/Grid.css under the application root.
            return "<link rel=stylesheet href=" + VirtualPathUtility.ToAbsolute("~/CSS/" + strName + ".css") + ">";
        }
    }
    public class SessionManager
    {
        public static TradingBL.User GetLoggedinUser
        {
            // Gives null when nothing is stored under "User", and throws InvalidCastException if a
            // different type is stored there.
            get { return (TradingBL.User)HttpContext.Current.Session["User"]; }
        }
    }
}
namespace FT.GenericBL
{
    public class ErrorLog
    {
        public static void WriteLog(string strPage, string strMethod, bool blnStackTrace, Exception ex)
        {
            // Appends one line per call: the local time, page and method, then the full exception
            // text with stack trace when blnStackTrace is true, otherwise only the message.
            System.IO.File.AppendAllText(HttpRuntime.AppDomainAppPath + "App_Data/ErrorLog.txt", DateTime.Now + " " + strPage + " " + strMethod + " " + (blnStackTrace ? ex.ToString() : ex.Message) + Environment.NewLine);
        }
    }
    public class GenericConfigManager
    {
        /// <summary>
        /// Read once, when the class is first used; a missing setting converts to false.
        /// </summary>
        public static readonly bool EXCEPTION_STACKTRACE_STATUS = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["ExceptionStackTraceStatus"]);
        public static DataTable GetTable(string strTable)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(HttpRuntime.AppDomainAppPath + "App_Data/Dealer.xml");
            // Null when the XML has no table with that name.
            return ds.Tables[strTable];
        }
    }
}
namespace FT.TradingBL
{
    public class User
    {
        public string UserId, GroupId, UserCode, GroupCode, LoginAllowed, ExchangesAllowed, ManagerVersion, UserReportProduct;
        public User(string strUserId, string strGroupId, bool blnIsAdmin, bool blnIsDealer, string strUserCode, string strGroupCode)
        {
            UserId = strUserId;
            GroupId = strGroupId;
            UserCode = strUserCode;
            GroupCode = strGroupCode;
            // Each matching row copies every column into the public field with the same name, so
            // each column name must match a field, and its value must be a string. A later
            // matching row overwrites an earlier one.
            foreach (DataRow dr in GenericConfigManager.GetTable("User").Select("UserId = '" + strUserId + "'"))
            {
                foreach (DataColumn dc in dr.Table.Columns)
                {
                    GetType().GetField(dc.ColumnName).SetValue(this, dr[dc]);
                }
            }
        }
    }
}
namespace FTWebControl
{
    public class CommonMethods
    {
        public static string ReturnLoginAllowedArray(string strAllowed)
        {
            // "A,B" becomes "['A','B']".
            return "['" + strAllowed.Replace(",", "','") + "']";
        }
        public static DataTable GetProductType(string strManagerVersion, bool blnAll)
        {
            // With no matching rows, CopyToDataTable throws InvalidOperationException.
            return GenericConfigManager.GetTable("ProductType").Select("ManagerVersion <= " + strManagerVersion).CopyToDataTable();
        }
    }
}
