/*
 * Runs the site for the tests in the "site" collection. It copies the web root into a temporary
 * folder, leaving out the database and counter files, takes two adjacent free ports, and runs the
 * start script with WEBROOT and PORT. It then polls the index until the site answers. Reset
 * rebuilds the database from data.sql with the sqlite3 tool, Stop sends SIGTERM and waits, and
 * Dispose stops the site and deletes the copy.
 */
using System.Diagnostics;
using System.Net.Sockets;
using Xunit;

namespace MidaRen.Tests
{
	// The site started as the README starts it: ./start, on a copy of the web root with a fresh database and a port of its own
	public class Site : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "midaren-" + Guid.NewGuid().ToString("N"));
		public readonly int Port = FreePort();
		private readonly string repo;
		private Process start;

		public Site()
		{
			repo = AppContext.BaseDirectory;
			// The repository root is found by walking up from the test output folder to the first
			// folder that holds the start script.
			while (!File.Exists(Path.Combine(repo, "start")))
				repo = Path.GetDirectoryName(repo);
			Copy(Path.Combine(repo, "MidaRen"), Root);
			Start();
		}

		public Uri Url(string page)
		{
			return new Uri("http://127.0.0.1:" + Port + "/" + page);
		}

		public void Start()
		{
			ProcessStartInfo info = new ProcessStartInfo(Path.Combine(repo, "start")) { RedirectStandardOutput = true };
			info.Environment["WEBROOT"] = Root;
			info.Environment["PORT"] = Port.ToString();
			start = Process.Start(info);
			// Redirected output is drained so a full pipe cannot stall the script.
			start.OutputDataReceived += delegate { };
			start.BeginOutputReadLine();
			using HttpClient client = new HttpClient();
			// Polls every 200 ms for up to two minutes. Connection failures surface as
			// AggregateException from Result and are ignored until the deadline, and a non-success
			// reply just polls again until the assertion fails.
			for (DateTime end = DateTime.Now.AddMinutes(2); ; Thread.Sleep(200))
			{
				try
				{
					if (client.GetAsync(Url("index.aspx")).Result.IsSuccessStatusCode)
						return;
				}
				catch (AggregateException) when (DateTime.Now < end)
				{
				}
				Assert.True(DateTime.Now < end, "the site did not start");
			}
		}

		public void Stop()
		{
			Process.Start("kill", "-TERM " + start.Id).WaitForExit();
			// Waiting for the script to exit lets the next Start reuse the same port.
			start.WaitForExit();
		}

		// a fresh database, as the start makes it
		public void Reset()
		{
			File.Delete(Path.Combine(Root, "data/data.aspx"));
			Process.Start("sqlite3", new[] { Path.Combine(Root, "data/data.aspx"), ".read " + Path.Combine(Root, "data/data.sql") }).WaitForExit();
		}

		public void Dispose()
		{
			Stop();
			Directory.Delete(Root, true);
		}

		private static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from))
				if (!file.EndsWith("data.aspx") && !file.EndsWith("counter.txt"))
					File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			foreach (string dir in Directory.GetDirectories(from))
				Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
		}

		private static int FreePort()
		{
			int port = new Random().Next(20000, 40000);
			// Both the port and the one above it must be free; for example, if 25001 is free but
			// 25002 is taken, the search moves on to 25003.
			while (!Free(port) || !Free(port + 1))
				port += 2;
			return port;
		}

		private static bool Free(int port)
		{
			// A brief bind to loopback tests the port. Any SocketException counts as taken, and
			// the listener is always released.
			TcpListener listener = new TcpListener(System.Net.IPAddress.Loopback, port);
			try
			{
				listener.Start();
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
			finally
			{
				listener.Stop();
			}
		}
	}

	/// <summary>
	/// One Site is shared by every class in this collection, and xUnit runs those tests one at a
	/// time, so Reset cannot race another test.
	/// </summary>
	[CollectionDefinition("site")]
	public class SiteCollection : ICollectionFixture<Site>
	{
	}
}
