/*
 * Code-behind for the print master page; its Page_Load handler is empty, so it adds no server-side
 * behavior.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace TELVENEX.Web.Views.Shared
{
  public partial  class PrintMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
