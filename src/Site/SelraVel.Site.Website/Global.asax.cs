/*
 * Application and session lifecycle handlers that ASP.NET calls by name. Every body is empty, so
 * start, end, error and session events add no behaviour of their own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace SelraVel.Site.Presentation
{
    public class Global : System.Web.HttpApplication
    {

        private void Application_Start(object sender, EventArgs e)
        {

        }

        private void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown

        }

        private void Application_Error(object sender, EventArgs e)
        {

        }

        private void Session_Start(object sender, EventArgs e)
        {

        }

        private void Session_End(object sender, EventArgs e)
        {

        }
    }
}
