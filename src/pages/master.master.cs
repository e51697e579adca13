#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// pages_master
    /// </summary>
    public class pages_master : System.Web.UI.MasterPage {
        /// <summary>
        /// This holds the branch name read from the session for the current request only, and it is
        /// set in Page_Load.
        /// </summary>
        private string data;
        
        /// <summary>
        /// Profile property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        /// <summary>
        /// Page_Load method.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            // RedirectToLoginPage does not end the response, so it is ended here: neither the branch
            // lookup below nor the page runs for anonymous visitors.
            if ((!this.Page.User.Identity.IsAuthenticated)) {
                System.Web.Security.FormsAuthentication.RedirectToLoginPage();
                this.Response.End();
            }
            try {
                // A missing "branchna" entry reads as null, so ToString throws
                // NullReferenceException, and the catch below treats that as having no branch for
                // the visit.
                data = Session["branchna"].ToString();
                // The label shows the stored branch text on every page that uses this master.
                branchname.Text = data;
            }
            catch (System.NullReferenceException ) {
                // The order is sign-out, clear the session, then redirect. Dropping the forms
                // ticket and the session together means a later request cannot come back signed in
                // without a branch.
                System.Web.Security.FormsAuthentication.SignOut();
                this.Session.RemoveAll();
                System.Web.Security.FormsAuthentication.RedirectToLoginPage();
            }
        }
        
        /// <summary>
        /// signout_Click method.
        /// </summary>
        protected void signout_Click(object sender, System.EventArgs e) {
            // This ends the visit the same way as the missing-branch path in Page_Load, so both
            // leave the user signed out with an empty session.
            System.Web.Security.FormsAuthentication.SignOut();
            this.Session.RemoveAll();
            System.Web.Security.FormsAuthentication.RedirectToLoginPage();
        }
        
        /// <summary>
        /// head control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        
        /// <summary>
        /// branchname control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label branchname;
        
        /// <summary>
        /// logout control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton logout;
        
        /// <summary>
        /// ContentPlaceHolder1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        
        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}

#pragma warning restore 1591
