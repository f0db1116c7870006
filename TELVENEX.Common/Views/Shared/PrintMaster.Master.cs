/*
 * Code-behind for the shared print master page; Page_Load does nothing.
 */
namespace TELVENEX.Web.Views.Shared
{
    using System;
    using System.Web.UI;

    public partial class PrintMaster : MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
