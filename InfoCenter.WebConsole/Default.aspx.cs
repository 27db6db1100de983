/*
 * Lists computers and shows the processes on the one a user picks. On every load, OnLoad builds
 * both repositories over one session factory, queries computers and binds them to the data list. A
 * command raised from a list item carries a computer name; the handler shows that name in the
 * heading label and binds that computer's processes to the grid. The handler uses the repositories
 * set in OnLoad, which the page lifecycle runs before postback events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using NHibernate;
using NHibernate.Criterion;

using InfoCenter.Persistence;
using InfoCenter.Persistence.Core;
using InfoCenter.Persistence.Entities;

namespace InfoCenter.WebConsole
{
	/// <summary>
	/// Изначальная страница.
	/// </summary>
	public class Default : System.Web.UI.Page
	{
		private IRepository<Computer> computers;
		private IRepository<Process> processes;
		
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.DataList computersList;
		protected System.Web.UI.WebControls.Label lblCurrentComp;
		protected System.Web.UI.WebControls.GridView processesGrid;
		
		public Default()
		{
			
		}

		protected override void OnLoad(EventArgs e)
		{
			ISessionFactory sessionFactory = Initializer.GetSessionFactory(false);
			computers = new Repository<Computer>(sessionFactory);
			processes = new Repository<Process>(sessionFactory);
			
			// With SQL LIKE, "%" matches any non-null Name, so this selects every computer that
			// has a name.
			DetachedCriteria dc = DetachedCriteria.For<Computer>().Add(Restrictions.Like("Name", "%"));
			IList<Computer> result = new List<Computer>();
			// The results are copied into a List before binding, so the list control gets an
			// IList.
			foreach (Computer computer in computers.FindAll(dc))
				result.Add(computer);
			computersList.DataSource = result;
			computersList.DataBind();
			
			base.OnLoad(e);
		}
		
		protected void ComputersList_ItemCommand(object source, DataListCommandEventArgs e)
		{
			string computerName = e.CommandArgument.ToString();

			// пометить текущий выбранный компьютер
			lblCurrentComp.Text = string.Format("<b>Processes on computer '{0}':</b>", HttpUtility.HtmlEncode(computerName));

			// изменить данные внутри датагрида
			DetachedCriteria dc = DetachedCriteria.For<Process>().CreateAlias("Host", "c").Add(Restrictions.Eq("c.Name", computerName));
			IList<Process> result = new List<Process>();
			foreach (Process process in processes.FindAll(dc))
				result.Add(process);
			processesGrid.DataSource = result;
			processesGrid.DataBind();
		}
	}
}
