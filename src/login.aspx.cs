namespace ASP {
    
    /// <summary>
    /// The login page: the one place that signs a branch in and stores it in the session.
    /// </summary>
    public class login : System.Web.UI.Page {
        
        /// <summary>
        /// signin_Click method: checks the branch against the credentials in web.config.
        /// </summary>
        protected void signin_Click(object sender, System.EventArgs e) {
            if (System.Web.Security.FormsAuthentication.Authenticate(branch.Text, password.Text)) {
                // The master page reads the branch back under this key.
                Session["branchna"] = branch.Text;
                System.Web.Security.FormsAuthentication.RedirectFromLoginPage(branch.Text, false);
            }
            else {
                message.Text = "Wrong branch or password.";
            }
        }
        
        /// <summary>
        /// branch control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox branch;
        
        /// <summary>
        /// password control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox password;
        
        /// <summary>
        /// message control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label message;
    }
}
