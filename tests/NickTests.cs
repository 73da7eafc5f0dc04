/*
 * Checks the menu's nickname field against a local NickServer on a free port. A name typed with a
 * space is cleaned, a taken name is refused with a log line, and an unreachable server leaves the
 * name unsaved.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

// The nickname field of the menu, posting to the stand-in nickname server on a free port.
public class NickTests
{
	[Fact]
	public void M8_nickname_is_cleaned_posted_and_stored_or_asked_again () {
		// Binding to port 0 makes the system pick a free port, which is released for the server to
		// take.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		HttpListener server = NickServer.Start(port);
		new Thread(() => NickServer.Serve(server)) { IsBackground = true }.Start();
		// The finally block clears this so later games don't post here.
		Environment.SetEnvironmentVariable("NICKSERVER_URL", "http://127.0.0.1:" + port + "/sendnick.php");
		try {
			Game g = new Game();
			Assert.Contains("TextField (490,260,300,46) nick_box \"\"", g.screen);
			// The first press only puts the cleaned name back in the field; the second press
			// stores it and closes the field.
			g.Do("type Bob 1");
			g.Click("button", "Отправить");
			Assert.Contains("nick_box \"Bob1\"", g.screen);
			Assert.Equal("", PlayerPrefs.GetString("username"));
			g.Click("button", "Отправить");
			Assert.Equal("Bob1", PlayerPrefs.GetString("username"));
			Assert.DoesNotContain("nick_box", g.screen);

			g = new Game();
			g.Do("type Bob1");
			g.Click("button", "Отправить");
			Assert.Equal("", PlayerPrefs.GetString("username"));
			Assert.Contains("log: имя занятое", g.Printed);
			Assert.Contains("nick_box \"Bob1\"", g.screen);

			// With the server stopped, the post fails, a log line is printed and the name stays
			// unsaved.
			server.Stop();
			g = new Game();
			g.Do("type Ann");
			g.Click("button", "Отправить");
			Assert.Equal("", PlayerPrefs.GetString("username"));
			Assert.Contains("log: ", g.Printed);
			Assert.Contains("nick_box \"Ann\"", g.screen);
		} finally {
			server.Close();
			Environment.SetEnvironmentVariable("NICKSERVER_URL", null);
		}
	}
}
