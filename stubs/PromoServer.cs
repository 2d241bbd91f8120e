// Stand-in for the promo server: serves the files of promo/ on 127.0.0.1, and 404 for the rest.
using System;
using System.IO;
using System.Net;
using System.Threading;

public static class PromoServer {
	public const string url = "http://127.0.0.1:8642/";

	public static void Start () {
		var listener = new HttpListener ();
		listener.Prefixes.Add (url);
		listener.Start ();
		new Thread (() => {
			while (true) {
				var context = listener.GetContext ();
				string file = AppContext.BaseDirectory + "promo/" + Path.GetFileName (context.Request.Url.AbsolutePath);
				bool found = File.Exists (file);
				context.Response.StatusCode = found ? 200 : 404;
				context.Response.Close (found ? File.ReadAllBytes (file) : new byte[0], false);
			}
		}) { IsBackground = true }.Start ();
	}
}
