namespace WebApplicationTestAfKlodsLibraryKlads
{
    public partial class WebFormTestAfRektangel
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button BtnBasisTestRektangel;

        protected global::System.Web.UI.WebControls.Button BtnRektKartTest;

        protected global::System.Web.UI.WebControls.Button BtnTestSort;

        protected global::System.Web.UI.WebControls.TextBox TbxLog;

        protected global::System.Web.UI.WebControls.ListBox ListBox1;
    }
}
