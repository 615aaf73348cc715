// Stand-in for the program's sign-in, which belongs to another part of the church finance program.
// It signs in, for every new session, the cost centre (CC_ID) that web.config names in appSettings "CentroCustoConectado",
// keeping it in the session where EnvironmentVariable.LoggedObsUser reads it. See README.md ("Stand-ins").
using System;
using System.Configuration;
using System.Web;

namespace PROJETO
{
    public class SignInStandIn : IHttpModule
    {
        public void Init(HttpApplication Application)
        {
            Application.PostAcquireRequestState += (sender, e) =>
            {
                HttpContext Context = ((HttpApplication)sender).Context;
                if (Context.Session != null && Context.Session["LoggedObsUser"] == null)
                    Context.Session["LoggedObsUser"] = long.Parse(ConfigurationManager.AppSettings["CentroCustoConectado"]);
            };
        }

        public void Dispose() { }
    }
}
