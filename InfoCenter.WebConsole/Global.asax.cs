/*
 * An ASP.NET application class whose lifecycle handlers for the application, sessions, requests,
 * authentication and errors all have empty bodies, so it adds no behaviour of its own. The
 * handlers are virtual, so a subclass can override them.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace InfoCenter.WebConsole
{
	public class Global : System.Web.HttpApplication
	{
		public Global()
		{
		}

		protected virtual void Application_Start(Object sender, EventArgs e)
		{

		}

		protected virtual void Session_Start(Object sender, EventArgs e)
		{

		}

		protected virtual void Application_BeginRequest(Object sender, EventArgs e)
		{

		}

		protected virtual void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		protected virtual void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		protected virtual void Application_Error(Object sender, EventArgs e)
		{

		}

		protected virtual void Session_End(Object sender, EventArgs e)
		{

		}

		protected virtual void Application_End(Object sender, EventArgs e)
		{

		}
	}
}
