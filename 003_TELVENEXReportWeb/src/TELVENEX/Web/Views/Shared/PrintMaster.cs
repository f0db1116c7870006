/*
 * Code-behind for the print master page; Page_Load does nothing.
 */
using System;

namespace TELVENEX.Web.Views.Shared
{
    public partial class PrintMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
