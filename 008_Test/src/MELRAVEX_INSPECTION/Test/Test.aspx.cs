/*
 * On page load, shows a fixed number, rounded to two decimals, in a label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RALVIRO.Test
{
    public class Test : System.Web.UI.Page
    {
        protected Label lblTest;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Parsing uses the current culture: comma-decimal cultures give 18.56, comma-grouping
            // cultures give 18564.
            lblTest.Text = Math.Round(decimal.Parse("18,564"), 2).ToString();
        }
    }
}
